using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;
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

        /// <summary>Starts the program as Program does and waits until its window shows.</summary>
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Pump(() => form.Visible);
            return form;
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
    
        /// <summary>A tap on an item of the list, as the list itself takes it.</summary>
        public static void Tap(SenseListControl list, SenseListControl.ISenseListItem item)
        {
            Rectangle rect = item.ClientRectangle;
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, rect.Left + rect.Width / 2, rect.Top + rect.Height / 2, 0);
            Invoke(list, "OnMouseDown", args);
            Invoke(list, "OnMouseUp", args);
            Application.DoEvents();
        }

        public static void Invoke(Control control, string method, params object[] args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        private static HttpListener listener;
        private static string reply;

        /// <summary>Answers every request at the returned address with xml, until the next call.</summary>
        public static string Serve(string xml)
        {
            reply = xml;
            if (listener == null)
            {
                listener = new HttpListener();
                listener.Prefixes.Add("http://localhost:8089/");
                listener.Start();
                new Thread(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(reply);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }
            return "http://localhost:8089/reply.xml";
        }

        /// <summary>Every field of a parsed reply, with the lists and objects that it holds, as text.</summary>
        public static string Fields(object value)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
                return Convert.ToString(value);
            if (value is System.Collections.IEnumerable)
                return "[" + string.Join(",", ((System.Collections.IEnumerable)value).Cast<object>().Select(Fields)) + "]";
            return "{" + string.Join(",", value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(field => field.Name + "=" + Fields(field.GetValue(value)))) + "}";
        }

        /// <summary>The items of the list's top level.</summary>
        public static List<SensePanelItem> Items(MainForm form)
        {
            return Get<List<SensePanelItem>>(Get<SenseListControl>(form, "senseListCtrl"), "items");
        }

        public static SensePanelItem Item(MainForm form, string name)
        {
            return Items(form).First(item => item.Name == name);
        }
    }

    /// <summary>
    /// Mono's browser has no engine here and keeps no address: this stands between the browser
    /// and its engine and keeps each address that the browser is told to go to.
    /// </summary>
    class BrowserAddresses : System.Runtime.Remoting.Proxies.RealProxy
    {
        public readonly List<string> Seen;
        private readonly object target;

        public BrowserAddresses(WebBrowser browser)
            : this(typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser), "IWebBrowser", new List<string>())
        {
            typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(browser, GetTransparentProxy());
        }

        private BrowserAddresses(object target, string type, List<string> seen)
            : base(target.GetType().GetInterface(type))
        {
            this.target = target;
            Seen = seen;
        }

        public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage message)
        {
            System.Runtime.Remoting.Messaging.IMethodCallMessage call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)message;
            object result = null;
            if (call.MethodName == "Go")
                Seen.Add(call.GetArg(0).ToString());
            else
                result = call.MethodBase.Invoke(target, call.Args);
            if (call.MethodName == "get_Navigation")
                result = new BrowserAddresses(result, "INavigation", Seen).GetTransparentProxy();
            return new System.Runtime.Remoting.Messaging.ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// Answers every modal dialog that the program opens while it lives: a message box by its
    /// button, an alert or about page by a tap once it is drawn. Seen keeps what each said.
    /// </summary>
    class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public Action<string> BeforeAnswer = text => { };
        /// <summary>Closes each message box as its window's close box does, instead of pressing its button.</summary>
        public bool Dismiss;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> drawn = new HashSet<Form>();

        public Dialogs()
        {
            timer.Interval = 250;
            timer.Tick += Answer;
            timer.Start();
        }

        public int Pages
        {
            get { return Seen.Count(text => text == "page"); }
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is SenseMessageBoxForm && form.Visible)
                {
                    string text = form.Controls["messageLabel"].Text;
                    Seen.Add(text);
                    BeforeAnswer(text);
                    if (Dismiss)
                        form.Close();
                    else
                        form.Controls.OfType<Button>().First().PerformClick();
                }
                else if (form is ITranslucentForm && form.Visible)
                {
                    // A page is tapped on the tick after the one that found it, once drawn.
                    if (drawn.Add(form))
                        continue;
                    Seen.Add("page");
                    // Out of the tick: on Mono a modal page opened inside a tick stops the timer.
                    Form page = form;
                    page.BeginInvoke(new Action(() => Support.Invoke(page, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0))));
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
