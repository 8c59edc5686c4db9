/*
 * Runs the printer driver install as soon as this page appears. The Shown handler repaints the
 * page first, then calls Install, which works through these steps in order: it records the system
 * kind in the static g_iSys, builds SeriesName from the driver folder for that system and the
 * bitness, and calls the x64 or x86 native installer with the setup info. Only after a zero result
 * does it copy documents and tools and install the extra WDM drivers. In every case it then starts
 * the service again. The page closes itself by setting DialogResult from m_iRet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StampsManage;

namespace DriverSetup
{
    /// <summary>
    /// 当前操作系统
    /// </summary>
    public enum CurSystem
    {
        /// <summary>
        /// These values are stored as plain ints in InstallPrint.g_iSys and compared as ints, so
        /// reordering them changes the numbers that other pages read.
        /// </summary>
        WINDOWS_XP,
        WINDOWS_7,
        WINDOWS_8_1,
        /// <summary>
        /// Also the value of g_iSys before any install has run; Install gives this case the 8.1
        /// driver folder.
        /// </summary>
        WINDOWS_OTHER
    }

    /// <summary>
    /// Installs the driver once the page is shown, then closes with OK when m_iRet is 0 and with
    /// Cancel otherwise.
    /// </summary>
    public partial class InstallPrint : FormTemplate
    {
        /// <summary>
        /// 安装结果：0 成功，其他为错误代码
        /// </summary>
        public int m_iRet = 0;
        /// <summary>
        /// The CurSystem value found by the last install; InstallFinish reads it.
        /// </summary>
        public static int g_iSys = (int)CurSystem.WINDOWS_OTHER;

        /// <summary>
        /// Install fills in SeriesName here before the native call reads the struct.
        /// </summary>
        StuSetupInfo m_stuSetInfo;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// info carries the model, port and files chosen on the earlier pages; SeriesName is left
        /// for Install to set.
        /// </summary>
        public InstallPrint(StuSetupInfo info)
        {
            InitializeComponent();
            m_stuSetInfo = info;
            // Reads StartInstallForm.m_xml, so the settings must already be loaded when this page
            // is built.
            this.Text = StartInstallForm.m_xml.m_AppSet.AppName;
        }

        private void InstallPrint_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The brush and font are made on each paint and disposed at its end.
            Brush brush = new SolidBrush(base.ForeColor);
            Font font = new Font(Properties.Settings.Default.IDS_FontName, 18f, FontStyle.Bold);
            // The tip sits at y 300, below the picture box, which covers y 75 to 225.
            g.DrawString(Properties.Settings.Default.IDS_TipInstalling, font, brush, new Point(190, 300));
            font.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Runs on the UI thread, so the page cannot respond to input until Install returns.
        /// </summary>
        private void InstallPrint_Shown(object sender, EventArgs e)
        {
            // The page is drawn before the install blocks it.
            this.Refresh();
            Install();
            // Setting DialogResult on a modal form closes it, so ShowDialog returns OK for a zero
            // code and Cancel for any other.
            this.DialogResult = (m_iRet == 0) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// 5.x is XP, 6.1 is 7, 6.2 and 6.3 are 8/8.1; everything else is WINDOWS_OTHER.
        /// </summary>
        private static int GetSystem()
        {
            // For example, 6.1 gives WINDOWS_7; a major version of 10 matches no test and gives
            // WINDOWS_OTHER.
            Version ver = Environment.OSVersion.Version;
            if (ver.Major == 5)
                return (int)CurSystem.WINDOWS_XP;
            if (ver.Major == 6 && ver.Minor == 1)
                return (int)CurSystem.WINDOWS_7;
            if (ver.Major == 6 && (ver.Minor == 2 || ver.Minor == 3))
                return (int)CurSystem.WINDOWS_8_1;
            return (int)CurSystem.WINDOWS_OTHER;
        }

        private void Install()
        {
            AppSetting set = StartInstallForm.m_xml.m_AppSet;
            // Set before the folder is chosen and kept after the page closes, so later pages see
            // the system kind that this install used.
            g_iSys = GetSystem();
            // The driver folder for this system: WINDOWS_OTHER takes the 8.1 drivers.
            string sys = set.sWin8_1;
            if (g_iSys == (int)CurSystem.WINDOWS_XP)
            {
                sys = set.sWinXp;
            }
            else if (g_iSys == (int)CurSystem.WINDOWS_7)
            {
                sys = set.sWin7;
            }
            // For example, an 8.1 or other system on x64 gives a folder such as "Win8.1\x64".
            m_stuSetInfo.SeriesName = sys + "\\" + (StartInstallForm.g_bX64 ? set.sX64 : set.sX86);

            // s is taken only after SeriesName is set, so the native call receives the folder.
            StuSetupInfo s = m_stuSetInfo;
            if (StartInstallForm.g_bX64)
            {
                // g_bX64 chooses the native entry point and is also passed on as an argument.
                m_iRet = NativeMethods.StartInstalled_X64(s.hWnd, s.SeriesName, s.PrintModel, s.InstallName, s.Port, s.GPD, s.Point, StartInstallForm.g_bX64, s.InsFile, s.infName, s.MFG, s.bNewModel, s.bOnlineSetup);
            }
            else
            {
                m_iRet = NativeMethods.StartInstalled_X86(s.hWnd, s.SeriesName, s.PrintModel, s.InstallName, s.Port, s.GPD, s.Point, StartInstallForm.g_bX64, s.InsFile, s.infName, s.MFG, s.bNewModel, s.bOnlineSetup);
            }

            // A failed install skips both the copying and the extra drivers.
            if (m_iRet == 0)
            {
                // The documents are copied against this folder, and the extra drivers' inf files
                // are looked up under it.
                string boot = Environment.CurrentDirectory;
                // CopyDocAndTool is a ';'-terminated list, e.g. "说明文档;Uninstall;".
                if (s.CopyDocAndTool != null)
                {
                    // RemoveEmptyEntries drops the empty piece after the final ';'; an empty
                    // string gives no calls at all.
                    foreach (string file in s.CopyDocAndTool.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (StartInstallForm.g_bX64)
                            NativeMethods.CopyToolAndDoc_X64(file, boot);
                        else
                            NativeMethods.CopyToolAndDoc_X86(file, boot);
                    }
                }
                // Unused slots of ConDriver have no Name.
                foreach (StuConfigInfo con in s.ConDriver)
                {
                    // For example, Folder "Display" and conInf "Display.inf" give
                    // "<cwd>\Display\Display.inf".
                    if (con.Name != null && con.Name != "")
                    {
                        string inf = boot + "\\" + con.Folder + "\\" + con.conInf;
                        if (StartInstallForm.g_bX64)
                            NativeMethods.InstallWDMDriver_X64(inf);
                        else
                            NativeMethods.InstallWDMDriver_X86(inf);
                    }
                }
            }

            // The welcome page stopped the service; it is started again whatever the result.
            if (StartInstallForm.g_bX64)
                NativeMethods.StartSampleService_X64(Properties.Settings.Default.IDS_Server);
            else
                NativeMethods.StartSampleService_X86(Properties.Settings.Default.IDS_Server);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>  
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DriverSetup.Properties.Resources.安装;
            this.pictureBox1.Location = new System.Drawing.Point(74, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(522, 150);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // InstallPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Controls.Add(this.pictureBox1);
            this.Name = "InstallPrint";
            this.Text = "InstallPrint";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.InstallPrint_Paint);
            this.Shown += new System.EventHandler(this.InstallPrint_Shown);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Holds the picture shown above the installing tip.
        /// </summary>
        private PictureBox pictureBox1;
    }
}
