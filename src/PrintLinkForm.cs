/*
 * Probes for an attached printer for at most about three seconds while showing a waiting message.
 * Load starts a one-shot 3000 ms timer and then a background thread; the thread runs GetModel
 * once, which tries a type-0 (USB) port and, failing that, a type-1 (LPT) port through native
 * calls. On success the thread closes the form with OK, and the public buffers and m_LinkPort hold
 * the result; otherwise the timer callback closes it with Cancel. Both paths lock on the timer
 * object, so it must be created before the thread starts.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using StampsManage;
using System.Timers;
using System.Threading;

namespace DriverSetup
{
    public partial class PrintLinkForm : FormTemplate
    {

        /// <summary>
        /// Output buffers filled by the native ID query. Each probe empties them first, so after OK
        /// they hold only the answer from the port that succeeded.
        /// </summary>
        public StringBuilder m_LinkModel = new StringBuilder("");
        public StringBuilder m_LinkProdu = new StringBuilder("");
        public StringBuilder m_LinkCmd = new StringBuilder("");
        /// <summary>
        /// Set only when a probe succeeds, for example "USB001" or "LPT1:"; otherwise it stays
        /// null.
        /// </summary>
        public string m_LinkPort;

        /// <summary>
        /// One-shot timeout timer, created in Load. It is also the lock object shared by theout and
        /// ThreadFuntion.
        /// </summary>
        public System.Timers.Timer m_t = null;
        public Thread m_thread;

        public PrintLinkForm()
        {
            InitializeComponent();


             // Replaces the designer's placeholder title with the configured application name.
             this.Text = StartInstallForm.m_xml.m_AppSet.AppName;
        }

        /// <summary>
        /// Runs on a timer thread once the three-second interval elapses.
        /// </summary>
        public void theout(object source, ElapsedEventArgs e)
        {
            lock (this.m_t)
            {
                // A probe that succeeded while this callback was starting keeps its OK.
                if (this.DialogResult == DialogResult.OK)
                    return;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void InstallTwoForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(base.ForeColor);
            // The font and brush are created on each paint and disposed at the end, so nothing is
            // held between repaints.
            Font font = new Font(Properties.Settings.Default.IDS_FontName, 18f, FontStyle.Bold);
            g.DrawString(Properties.Settings.Default.IDS_TipCheckIngPrinter, font, brush, new Point(190, 300));
            font.Dispose();
            brush.Dispose();


        }

        /// <summary>
        /// A single probe decides: on success the form closes with OK and the thread ends; on
        /// failure the thread ends and the timer produces Cancel.
        /// </summary>
        private void ThreadFuntion()
        {
            if (GetModel())
            {
                // Under the timeout's lock, the timer is stopped before setting OK so the timeout
                // does not replace it with Cancel.
                lock (this.m_t)
                {
                    this.m_t.Enabled = false;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Returns true when either probe reads a printer ID. A handle of -1 marks a failed open.
        /// Each handle that opens is closed whether or not the ID read succeeds.
        /// </summary>
        private bool GetModel()
        {
            bool flag = false;
            // Passed by ref, so the open call may change it; the port name is built from the value
            // it leaves.
            int port = 1;
            IntPtr handle = (IntPtr)(-1);
            if (StartInstallForm.g_bX64)
            {
                handle = NativeMethods.OpenPortEx_X64(0, ref port, 0);
            }
            else
            {
                handle = NativeMethods.OpenPortEx_X86(0, ref port, 0);
            }
            if (handle != ((IntPtr)(-1)))
            {
                // Cleared before the query so that text from an earlier attempt cannot mix with
                // this one.
                this.m_LinkModel.Remove(0, this.m_LinkModel.Length);
                this.m_LinkCmd.Remove(0, this.m_LinkCmd.Length);
                this.m_LinkProdu.Remove(0, this.m_LinkProdu.Length);
                bool def = false;
                if (StartInstallForm.g_bX64)
                {
                    def = NativeMethods.GetPrintID_USB_X64(handle, this.m_LinkModel, this.m_LinkProdu, this.m_LinkCmd);
                    if (def)
                    {
                        flag = true;
                        // Padded to three digits: port 1 gives "USB001".
                        this.m_LinkPort = "USB" + port.ToString("000");
                    }
                    NativeMethods.ClosePort_X64(handle);
                }
                else
                {
                    def = NativeMethods.GetPrintID_USB_X86(handle, this.m_LinkModel, this.m_LinkProdu, this.m_LinkCmd);
                    if (def)
                    {
                        flag = true;
                        this.m_LinkPort = "USB" + port.ToString("000");
                    }
                    NativeMethods.ClosePort_X86(handle);
                }
            }
            if (!flag)
            {
                // Reached when the USB open or its ID read failed; port still holds whatever the
                // USB open left in it.
                IntPtr ptr2 = (IntPtr)(-1);
                if (StartInstallForm.g_bX64)
                {
                    ptr2 = NativeMethods.OpenPortEx_X64(1, ref port, 0);
                }
                else
                {
                    ptr2 = NativeMethods.OpenPortEx_X86(1, ref port, 0);
                }
                if (ptr2 != ((IntPtr)(-1)))
                {
                    this.m_LinkModel.Remove(0, this.m_LinkModel.Length);
                    this.m_LinkCmd.Remove(0, this.m_LinkCmd.Length);
                    this.m_LinkProdu.Remove(0, this.m_LinkProdu.Length);
                    bool def1 = false;
                    if (StartInstallForm.g_bX64)
                    {
                        def1 = NativeMethods.GetPrintID_LPT_X64(ptr2, this.m_LinkModel, this.m_LinkProdu, this.m_LinkCmd);
                        if (def1)
                        {
                            flag = true;
                            // For example, port 1 gives "LPT1:".
                            this.m_LinkPort = "LPT" + port.ToString() + ":";
                        }
                        NativeMethods.ClosePort_X64(ptr2);
                    }
                    else
                    {
                        def1 = NativeMethods.GetPrintID_LPT_X86(ptr2, this.m_LinkModel, this.m_LinkProdu, this.m_LinkCmd);
                        if (def1)
                        {
                            flag = true;
                            this.m_LinkPort = "LPT" + port.ToString() + ":";
                        }
                        NativeMethods.ClosePort_X86(ptr2);
                    }
                }
            }
            return flag;
        }

        private void PrintLinkForm_Load(object sender, EventArgs e)
        {
            // Lets theout and ThreadFuntion set DialogResult and call Close from non-UI threads
            // without the cross-thread check throwing.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            this.m_t = new System.Timers.Timer(3000.0);
            this.m_t.Elapsed += new ElapsedEventHandler(this.theout);
            // With AutoReset false, the timer fires at most once.
            this.m_t.AutoReset = false;
            // The timer is created and started before the thread, so m_t is not null when
            // ThreadFuntion locks on it.
            this.m_t.Enabled = true;

            m_thread = new Thread(ThreadFuntion);
            // A background thread, so a probe blocked in a native call does not keep the process
            // alive after the UI exits.
            m_thread.IsBackground = true;
            m_thread.Start();
        }

    }
}
