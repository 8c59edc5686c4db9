using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DriverSetup.Tests
{
    /// <summary>
    /// Base of the tests that run the wizard: the program has started once (PrintInfo.xml loaded,
    /// g_bX64 set), and each test has its own spooler file and no printer until it gives one.
    /// </summary>
    public abstract class WizardTest : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected string Spooler { get { return Path.Combine(Dir, "spooler.txt"); } }

        static WizardTest()
        {
            string spooler = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("PRINTER_SPOOLER", spooler);
            new StartInstallForm().Dispose();
            // The service is stopped on a thread of its own: its line lands here, not in a test's file.
            SpinWait.SpinUntil(() => File.ReadAllText(spooler) != "", 10000);
        }

        protected WizardTest()
        {
            // A quit that an earlier test's end of the program left in this thread's queue is
            // taken here, not by this test's first window.
            Application.DoEvents();
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("PRINTER_SPOOLER", Spooler);
            foreach (string name in new[] { "PRINTER_USB", "PRINTER_LPT", "PRINTER_PORTS", "PRINTER_LINKED", "PRINTER_INSTALL_ERROR", "MSI_PRODUCTS" })
                Environment.SetEnvironmentVariable(name, null);
        }

        public virtual void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        protected string[] SpoolerLines()
        {
            return File.Exists(Spooler) ? File.ReadAllLines(Spooler) : new string[0];
        }

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>A press of the left button at (x, y) on the control, as Windows sends it.</summary>
        public static void Mouse(Control c, string what, int x = 1, int y = 1)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static void Press(Control c, int x = 1, int y = 1)
        {
            Mouse(c, "Down", x, y);
        }

        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }
    }

    /// <summary>
    /// Answers the windows that the program opens, in order: each step waits for an open window
    /// that it matches and then acts on it from inside the loop that shows it.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        readonly DateTime deadline = DateTime.Now.AddSeconds(30);
        public readonly List<string> Messages = new List<string>();

        public Dialogs()
        {
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        public bool Done { get { return steps.Count == 0; } }

        public Dialogs On<T>(Action<T> act) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
            return this;
        }

        /// <summary>Answers the next message box; its caption is kept in Messages.</summary>
        public Dialogs Answer(DialogResult answer)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType().Name == "MessageBoxForm",
                f => { Messages.Add(f.Text); f.DialogResult = answer; }));
            return this;
        }

        void Tick(object sender, EventArgs e)
        {
            if (DateTime.Now > deadline)
            {
                // A window that never came or never closed: close them all, so the test fails, not hangs.
                timer.Stop();
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    open.Close();
                return;
            }
            if (steps.Count == 0)
                return;
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && steps.Peek().Key(f));
            if (form != null)
            {
                Action<Form> act = steps.Dequeue().Value;
                // Acting after this tick lets the timer go on while the act opens another window.
                form.BeginInvoke(act, form);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
