using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One WinForms UI thread for the whole run. Ui.Run executes a test body on it; message boxes
    /// and modal forms the body opens are answered by the handlers queued with Ui.When, which a
    /// WinForms timer on the same thread hands the next new visible form (in Application.OpenForms).
    /// </summary>
    public static class Ui
    {
        class Handler { public Func<Form, bool> Match; public Action<Form> Act; public string What; }

        static Control invoker;
        static readonly List<Handler> handlers = new List<Handler>();
        static readonly List<Exception> errors = new List<Exception>();
        static readonly HashSet<Form> seen = new HashSet<Form>();

        static readonly object startLock = new object();

        // Starts the UI thread on first use (not in a static constructor: the thread uses this class).
        static void Start()
        {
            lock (startLock)
            {
                if (invoker != null) return;
                ManualResetEvent ready = new ManualResetEvent(false);
                Exception failed = null;
                Thread thread = new Thread(() =>
                {
                    try { Loop(ready); }
                    catch (Exception ex) { failed = ex; ready.Set(); }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
                if (failed != null) throw new Exception("The UI thread did not start", failed);
            }
        }

        static void Loop(ManualResetEvent ready)
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => { lock (errors) errors.Add(e.Exception); };
            Control control = new Control();
            control.CreateControl();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Tick();
            timer.Start();
            invoker = control;
            ready.Set();
            Application.Run();
        }

        /// <summary>The next new visible form that matches gets act (on the UI thread); one-shot, in order.</summary>
        public static void When(string what, Func<Form, bool> match, Action<Form> act)
        {
            lock (handlers) handlers.Add(new Handler { What = what, Match = match, Act = act });
        }

        /// <summary>The next message box: its text goes to got, then the button with that text is pressed.</summary>
        public static void WhenMessageBox(Action<string> got, string button = "OK")
        {
            When("a message box", IsMessageBox, f => { got(MessageText(f)); Press(f, button); });
        }

        /// <summary>The next form of type T (by class name, so internal forms work too).</summary>
        public static void WhenForm(string typeName, Action<Form> act)
        {
            When("form " + typeName, f => f.GetType().Name == typeName, act);
        }

        /// <summary>Runs body on the UI thread and waits (at most timeoutSeconds); then fails on
        /// its exception, an exception in an event handler, or a queued form that never came.</summary>
        public static void Run(Action body, int timeoutSeconds = 60)
        {
            Start();
            Exception thrown = null;
            bool abandoned = false;
            ManualResetEvent done = new ManualResetEvent(false);
            invoker.BeginInvoke(new MethodInvoker(() =>
            {
                // A body whose test already timed out (the UI thread was stuck) must not run late.
                if (Volatile.Read(ref abandoned)) return;
                try { body(); }
                catch (Exception ex) { thrown = ex; }
                finally { done.Set(); }
            }));
            bool finished = done.WaitOne(TimeSpan.FromSeconds(timeoutSeconds));
            List<string> missing;
            lock (handlers) { missing = handlers.Select(h => h.What).ToList(); handlers.Clear(); }
            List<Exception> errs;
            lock (errors) { errs = errors.ToList(); errors.Clear(); }
            if (!finished) { Volatile.Write(ref abandoned, true); CloseAll(); throw new TimeoutException("UI body still running; waiting for: " + string.Join(", ", missing)); }
            if (thrown != null) errs.Insert(0, thrown);
            if (missing.Count > 0) errs.Add(new Exception("Never shown: " + string.Join(", ", missing)));
            if (errs.Count == 1) throw new Exception("UI body failed: " + errs[0].Message, errs[0]);
            if (errs.Count > 1) throw new AggregateException("UI body failed", errs);
        }

        /// <summary>Pumps the UI thread's messages until cond holds (call inside Run).</summary>
        public static void WaitUntil(Func<bool> cond, int timeoutSeconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
            while (!cond())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Closes every open form (on the UI thread); used between tests.</summary>
        public static void CloseAll()
        {
            Start();
            IAsyncResult r = invoker.BeginInvoke(new MethodInvoker(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    try { f.Close(); f.Dispose(); } catch { }
                }
                seen.Clear();
            }));
            // A UI thread stuck in a body that pumps no messages never gets to it: don't hang on it.
            r.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
        }

        /// <summary>The text of a Mono message box (it draws its text itself: field msgbox_text).</summary>
        public static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>Presses the button with that text (or Name) under root.</summary>
        public static void Press(Control root, string textOrName)
        {
            Button b = All<Button>(root).FirstOrDefault(c => c.Text == textOrName || c.Name == textOrName);
            if (b == null) throw new Exception("No button '" + textOrName + "' on " + root.GetType().Name);
            b.PerformClick();
        }

        /// <summary>The control of that Name under root.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            T c = All<T>(root).FirstOrDefault(x => x.Name == name);
            if (c == null) throw new Exception("No " + typeof(T).Name + " '" + name + "' on " + root.GetType().Name);
            return c;
        }

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T d in All<T>(c)) yield return d;
            }
        }

        static void Tick()
        {
            Handler next;
            lock (handlers) next = handlers.FirstOrDefault();
            seen.RemoveWhere(f => f.IsDisposed || !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f)) continue;
                if (next == null || !next.Match(f))
                {
                    // A message box nobody waits for fails the test (and is closed) instead of hanging it.
                    if (IsMessageBox(f)) { seen.Add(f); lock (errors) errors.Add(new Exception("Unexpected message box: " + MessageText(f))); f.Close(); return; }
                    continue;
                }
                seen.Add(f);
                lock (handlers) handlers.Remove(next);
                try { next.Act(f); }
                catch (Exception ex) { lock (errors) errors.Add(ex); try { f.Close(); } catch { } }
                return;
            }
        }
    }
}
