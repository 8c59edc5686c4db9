/*
 * The first installer page. Its constructor builds the version text, loads the XML configuration
 * into the static m_xml, records whether the process is 64-bit, and starts a thread that closes a
 * service through the native call matching that bitness. Paint draws the version and two
 * setting-driven text lines, and pressing the start button hides this form and shows
 * ReadyInstallForm modally. Because m_xml and g_bX64 are static, later pages read what this
 * constructor left there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using StampsManage;

namespace DriverSetup
{
    public partial class StartInstallForm : FormTemplate 
    {
        /// <summary>
        /// 版本信息
        /// </summary>
        string m_Version;
        /// <summary>
        /// Shared with other forms; InstallFinish, for example, reads m_AppSet.AppName from it. It
        /// holds data only after the loading calls in the constructor succeed.
        /// </summary>
        public static PrintInfoXml m_xml = new PrintInfoXml();

        /// <summary>
        /// Written in the constructor before the CloseSer thread starts, so that thread sees the
        /// final value.
        /// </summary>
        public static bool g_bX64 = false;//系统位数

        private System.ComponentModel.IContainer components = null;

        public StartInstallForm()
        {
            //获取当前路径
            string path = System.IO.Directory.GetCurrentDirectory();
            System.IO.Directory.SetCurrentDirectory(path);

            InitializeComponent();

           
            //加载版本
            GetEdition();
        

            //加载XML数据
            if (m_xml.GetAllPrintInfo() && m_xml.GetConfigFile() && m_xml.GetSetting())
            {
                
                // The three loads run in order, and && stops at the first one that returns false,
                // so the title is set only when all of them succeed.
                this.Text = m_xml.m_AppSet.AppName;
            }
            else//XML数据错误
            {
                
                // On failure a modal MesError dialog with one message is shown, and construction
                // then continues with the designer title.
                string[] stringArray = { DriverSetup.Properties.Settings.Default.IDS_TipSolve1 };
                MesError meserror = new MesError(1, stringArray);
                meserror.ShowDialog();
            }

            // IntPtr.Size gives the bitness of this process, not of the operating system: 8 bytes
            // for a 64-bit process, 4 for a 32-bit one.
            if (IntPtr.Size == 8)
            g_bX64 = true;
            else
            g_bX64 = false;

            // The thread is not marked as background, so the process keeps running until CloseSer
            // returns, even after the forms close.
            System.Threading.Thread tid = new System.Threading.Thread ( CloseSer );
            tid.Start();
            
        }

        private void CloseSer()
        {
            if (g_bX64)
            {
                StampsManage.NativeMethods.CloseSampleService_X64(DriverSetup.Properties.Settings.Default.IDS_Server);
            }
            else
            {
                StampsManage.NativeMethods.CloseSampleService_X86(DriverSetup.Properties.Settings.Default.IDS_Server);
            }
           
        }

        private void InstallPrint_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // OLE color 0 is black. The brush and fonts are created on every paint and disposed at
            // the end. This handler is subscribed after the base Form1_Paint, so the text is drawn
            // over the header image.
            Brush b = new SolidBrush(System.Drawing.ColorTranslator.FromOle(0));
            Font font2 = new Font(DriverSetup.Properties.Settings.Default.IDS_FontName, 10, FontStyle.Regular);
            // The version is anchored 130 pixels left of the right edge and 30 pixels above the
            // bottom.
            g.DrawString(m_Version, font2, b, new Point(this.Width - 130, this.Height - 30));

            Font font3 = new Font(DriverSetup.Properties.Settings.Default.IDS_FontName, 22, FontStyle.Bold);
            g.DrawString(DriverSetup.Properties.Settings.Default.IDS_TipStartUI, font3, b, new Point(41, 138));

            Font font4 = new Font(DriverSetup.Properties.Settings.Default.IDS_FontName, 10, FontStyle.Regular);
            g.DrawString(DriverSetup.Properties.Settings.Default.IDS_TipStartUI1, font4, b, new Point(43, 181));
            font4.Dispose();
            font3.Dispose();
            font2.Dispose();
            b.Dispose();

        }

        private void LB_InstallFinish_MouseMove(object sender, MouseEventArgs e)
        {
            LB_InstallFinish.Image = DriverSetup.Properties.Resources.开始界面按钮_选中;
        }

        private void LB_InstallFinish_MouseLeave(object sender, EventArgs e)
        {
            LB_InstallFinish.Image = DriverSetup.Properties.Resources.开始界面按钮;
        }

        /// <summary>
        /// This form is hidden, not closed, and ShowDialog blocks here until the next page closes;
        /// that page is then disposed.
        /// </summary>
        private void LB_InstallFinish_MouseDown(object sender, MouseEventArgs e)
        {
            this.Hide();
            ReadyInstallForm readyInstallForm = new ReadyInstallForm();
            readyInstallForm.ShowDialog();
            readyInstallForm.Dispose();
        }

        private void GetEdition()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            AssemblyCopyrightAttribute assemblyCopyrightAttribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
            AssemblyDescriptionAttribute assemblyDescriptionAttribute = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));
            m_Version = DriverSetup.Properties.Settings.Default.IDS_Version + Application.ProductVersion;
           
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>  
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartInstallForm));
            this.LB_InstallFinish = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LB_InstallFinish
            // 
            this.LB_InstallFinish.Image = ((System.Drawing.Image)(resources.GetObject("LB_InstallFinish.Image")));
            this.LB_InstallFinish.Location = new System.Drawing.Point(234, 336);
            this.LB_InstallFinish.Name = "LB_InstallFinish";
            this.LB_InstallFinish.Size = new System.Drawing.Size(186, 64);
            this.LB_InstallFinish.TabIndex = 6;
            this.LB_InstallFinish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LB_InstallFinish_MouseDown);
            this.LB_InstallFinish.MouseLeave += new System.EventHandler(this.LB_InstallFinish_MouseLeave);
            this.LB_InstallFinish.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LB_InstallFinish_MouseMove);
            // 
            // StartInstallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Controls.Add(this.LB_InstallFinish);
            this.Name = "StartInstallForm";
            this.Text = "InstallPrint";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.InstallPrint_Paint);
            this.Controls.SetChildIndex(this.LB_InstallFinish, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label LB_InstallFinish;
    }
}
