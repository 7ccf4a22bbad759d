/*
 * Runs a first start with no saved settings. It checks that the settings list shows its expected
 * items, that each panel button leaves only its own panel visible, that About opens one page and
 * that Exit closes the window. The form is not disposed by a using block; the Exit click ends it.
 */
using System.Linq;
using System.Windows.Forms;
using StedySoft.SenseSDK;
using Xunit;

namespace Mwunderground.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheSettingsListAndEachButtonItsPanel()
        {
            Support.ClearRegistry();
            using (Dialogs dialogs = new Dialogs())
            {
                MainForm form = Support.Start();

                Assert.True(Support.Get<Panel>(form, "settingsPanel").Visible);
                Assert.False(Support.Get<Panel>(form, "currentPanel").Visible);
                // Each visible item is named by what it shows: a button by its Text, a textbox by
                // its label, and any other item by its primary text, or by its secondary text when
                // the primary is empty.
                string[] shown = Support.Items(form).Where(item => item.Visible)
                    .Select(item => item is SensePanelButtonItem ? ((SensePanelButtonItem)item).Text : item is SensePanelTextboxItem ? ((SensePanelTextboxItem)item).LabelText
                        : string.IsNullOrEmpty(item.PrimaryText) ? item.SecondaryText : item.PrimaryText).ToArray();
                Assert.Equal(new[] { "Save Settings", "Use Metric System units?", "Show Weather Alerts?", "Start Screen", "Use current position?",
                    "Location:", "Find Location", "Use default location weather station?", "About" }, shown);

                foreach (string panel in new[] { "current", "forecast", "radar", "settings" })
                {
                    Support.Click(Support.Get<Control>(form, panel + "Button"));
                    foreach (string other in new[] { "current", "forecast", "radar", "settings" })
                        Assert.Equal(other == panel, Support.Get<Panel>(form, other + "Panel").Visible);
                }

                Support.Tap(Support.Get<SenseListControl>(form, "senseListCtrl"), Support.Item(form, "ButtonItemAbout"));
                Assert.Equal(1, dialogs.Pages);

                Support.Click(Support.Get<Control>(form, "exitButton"));
                // Either state counts as closed, because the form may be disposed or only hidden.
                Assert.True(form.IsDisposed || !form.Visible);
                Assert.Equal(new[] { "page" }, dialogs.Seen);
            }
        }
    }
}
