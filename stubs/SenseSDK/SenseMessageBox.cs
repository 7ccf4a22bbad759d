// SenseMessageBox.cs: the message box of StedySoft.SenseSDK.DrawingCE.SenseAPIs, shown as a real
// modal Form (SenseMessageBoxForm). Part of a working replacement of the SenseSDK touch-list
// library, written for this port from its callers in src/; it is not the maker's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StedySoft.SenseSDK.DrawingCE.SenseAPIs
{
    public static class SenseMessageBox
    {
        /// <summary>Shows text modally with the requested button; returns the DialogResult pressed.</summary>
        public static DialogResult Show(string text, string caption, SenseMessageBoxButtons buttons)
        {
            using (SenseMessageBoxForm form = new SenseMessageBoxForm(text, caption, buttons))
                return form.ShowDialog();
        }
    }

    /// <summary>
    /// The dialog of SenseMessageBox.Show: Name "SenseMessageBoxForm", Text the caption, a Label
    /// "messageLabel" with the text, and a Button for the requested button, whose Text is the
    /// button's name ("OK", "Retry") and whose DialogResult is set.
    /// </summary>
    public class SenseMessageBoxForm : Form
    {
        public SenseMessageBoxForm(string text, string caption, SenseMessageBoxButtons buttons)
        {
            Name = "SenseMessageBoxForm";
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.FromArgb(30, 30, 30);
            ForeColor = Color.White;

            int width = Math.Max(200, Math.Min(Screen.PrimaryScreen.WorkingArea.Width - 40, 440));
            int margin = 12;
            Label label = new Label
            {
                Name = "messageLabel",
                Text = text ?? "",
                AutoSize = false,
                Location = new Point(margin, margin),
            };
            Size textSize = TextRenderer.MeasureText(label.Text, label.Font, new Size(width - 2 * margin, 0), TextFormatFlags.WordBreak);
            label.Size = new Size(width - 2 * margin, textSize.Height + 8);
            Controls.Add(label);

            int top = label.Bottom + margin;
            Button button = new Button
            {
                Name = "button" + buttons,
                Text = buttons.ToString(),
                DialogResult = buttons == SenseMessageBoxButtons.Retry ? DialogResult.Retry : DialogResult.OK,
                Size = new Size(90, 30),
                Location = new Point(width - margin - 90, top),
                BackColor = SystemColors.Control,
                ForeColor = SystemColors.ControlText,
            };
            Controls.Add(button);
            AcceptButton = button;
            ClientSize = new Size(width, top + 30 + margin);
        }
    }
}
