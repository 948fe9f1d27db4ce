using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WDAViewer.Tests
{
    /// <summary>
    /// Runs the forms on one UI thread with its own message loop, as the program does, and
    /// reaches the forms' private members by name.
    /// </summary>
    static class Ui
    {
        static Form host;
        static Exception failure;

        static Ui()
        {
            // The thread must not touch this class's statics while this constructor runs.
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            Thread t = new Thread(() =>
            {
                form = new Form();
                IntPtr h = form.Handle;
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
            host = form;
        }

        public static void Run(Action a)
        {
            Run<object>(() => { a(); return null; });
        }

        /// <summary>
        /// Runs f on the UI thread; a minute without an answer, or a fault inside a dialog
        /// that a WhenShown step drove, fails the test instead of hanging it.
        /// </summary>
        public static T Run<T>(Func<T> f)
        {
            IAsyncResult r = host.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("the UI thread did not answer");
            T res = (T)host.EndInvoke(r);
            Exception ex = Interlocked.Exchange(ref failure, null);
            if (ex != null) throw new InvalidOperationException("fault in a dialog step", ex);
            return res;
        }

        public static void WaitFor(Func<bool> cond, string what)
        {
            for (int i = 0; i < 300; i++)
            {
                if (Run(cond)) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException(what);
        }

        /// <summary>
        /// Call on the UI thread before the step that shows a modal window: act runs on the
        /// first open form that match accepts, inside the modal loop.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
            tm.Interval = 100;
            tm.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Visible && match(f))
                    {
                        tm.Stop();
                        try
                        {
                            act(f);
                        }
                        catch (Exception ex)
                        {
                            // A fault here would stop in a modal loop: keep it for Run and close
                            // the dialogs so that the step that opened them returns.
                            failure = ex;
                            foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray()) m.Close();
                        }
                        return;
                    }
                }
            };
            tm.Start();
        }

        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        public static T Open<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
                if (f is T) return (T)f;
            return null;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Field(o, name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Field(o, name).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(o, args);
        }

        /// <summary>
        /// Clicks an enabled button, also one on a tab page that is not in front.
        /// </summary>
        public static void Click(object form, string button)
        {
            Button b = Get<Button>(form, button);
            Assert.True(b.Enabled, button + " is disabled");
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The first control of type T in c whose caption is one of texts.
        /// </summary>
        public static T Find<T>(Control c, params string[] texts) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                if (k is T && Array.IndexOf(texts, k.Text.Replace("&", "")) >= 0) return (T)k;
                T found = Find<T>(k, texts);
                if (found != null) return found;
            }
            return null;
        }

        public static void Press(Control c, params string[] texts)
        {
            Find<Button>(c, texts).PerformClick();
        }

        static FieldInfo Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "wdatest", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }
    }
}
