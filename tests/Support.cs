using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The tests share the registry, the weather service and the display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mwunderground.Tests
{
    /// <summary>
    /// Reaches the program's private members the way its own handlers do, pumps the message loop
    /// and answers the modal dialogs that the program opens, so that none is left waiting.
    /// </summary>
    static class Support
    {
        public const string Service = "http://api.wunderground.com";

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static string Text(MainForm form, string label)
        {
            return Get<Control>(form, label).Text;
        }

        /// <summary>A click on a control, as the control itself raises it.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static void Pump(Func<bool> until, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>Removes the saved settings and the lock-screen program's key.</summary>
        public static void ClearRegistry()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Mwunderground", false);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\A_C", false);
        }

        /// <summary>Saves settings for a place through the program's own SettingsData.</summary>
        public static void Save(Action<SettingsData> change)
        {
            ClearRegistry();
            SettingsData settings = new SettingsData();
            change(settings);
            settings.saveData();
        }
    }
}
