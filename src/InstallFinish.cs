/*
 * The last installer page. It receives the setup result, swaps the finish button image on hover
 * and, when that button is pressed, may offer a restart before ending the application. The title
 * comes from the static StartInstallForm.m_xml, so StartInstallForm is expected to have loaded
 * that data first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StampsManage;

namespace DriverSetup
{
    public partial class InstallFinish : FormTemplate
    {

       

        public StuSetupInfo setup;

        private System.ComponentModel.IContainer components = null;

        public InstallFinish(StuSetupInfo info)
        {
            InitializeComponent();
            setup = info;
            // Set after InitializeComponent so it replaces the designer title.
            this.Text = StartInstallForm.m_xml.m_AppSet.AppName;
         
        }



        private void InstallPrint_Paint(object sender, PaintEventArgs e)
        {

        }


        private void LB_InstallFinish_MouseMove(object sender, MouseEventArgs e)
        {
                LB_InstallFinish.Image = DriverSetup.Properties.Resources.完成_已选中;
        }

        private void LB_InstallFinish_MouseLeave(object sender, EventArgs e)
        {
                LB_InstallFinish.Image = DriverSetup.Properties.Resources.完成_未选中;
         }


        private void LB_InstallFinish_MouseDown(object sender, MouseEventArgs e)
        {
            bool bfind = false;
            // The loop only records whether at least one driver entry has a non-empty Name. setup
            // and its ConDriver must be non-null, or this throws a NullReferenceException.
            foreach ( StuConfigInfo  printer in setup.ConDriver)
            {
               if(printer.Name != null && printer.Name != "")
               {
                    bfind = true;
               }  
            }
            if (InstallPrint.g_iSys == (int)CurSystem.WINDOWS_OTHER)
            {
                // The restart prompt appears only when the system check matches WINDOWS_OTHER and
                // a named driver was found.
                if (bfind)
                {
                    ////重启电脑
                    MessageBoxButtons oKCancle = MessageBoxButtons.OKCancel;
                    DialogResult dr = MessageBox.Show(DriverSetup.Properties.Settings.Default.IDS_TipRootPC, DriverSetup.Properties.Settings.Default.IDS_TIP, oKCancle);
                    if (dr == DialogResult.OK)
                    {
                        // shutdown.exe with -r restarts the machine, -f closes running
                        // applications without prompting, and -t 3 adds a three-second delay.
                        System.Diagnostics.Process.Start("shutdown.exe", "-r -f -t 3");
                    }

                }
            }
            

            // Reached on every path, so pressing the button always ends the application, whether
            // or not a restart was requested.
            Application.Exit();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallFinish));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LB_InstallFinish = new System.Windows.Forms.Label();
            this.LB_Tip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.安装结束;
            this.pictureBox1.Location = new System.Drawing.Point(74, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(522, 150);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // LB_InstallFinish
            // 
            this.LB_InstallFinish.Image = ((System.Drawing.Image)(resources.GetObject("LB_InstallFinish.Image")));
            this.LB_InstallFinish.Location = new System.Drawing.Point(235, 377);
            this.LB_InstallFinish.Name = "LB_InstallFinish";
            this.LB_InstallFinish.Size = new System.Drawing.Size(163, 65);
            this.LB_InstallFinish.TabIndex = 6;
            this.LB_InstallFinish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LB_InstallFinish_MouseDown);
            this.LB_InstallFinish.MouseLeave += new System.EventHandler(this.LB_InstallFinish_MouseLeave);
            this.LB_InstallFinish.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LB_InstallFinish_MouseMove);
            // 
            // LB_Tip
            // 
            this.LB_Tip.Image = Properties.Resources.安装完成_内容;
            this.LB_Tip.Location = new System.Drawing.Point(58, 257);
            this.LB_Tip.Name = "LB_Tip";
            this.LB_Tip.Size = new System.Drawing.Size(522, 68);
            this.LB_Tip.TabIndex = 7;
            // 
            // InstallFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Controls.Add(this.LB_Tip);
            this.Controls.Add(this.LB_InstallFinish);
            this.Controls.Add(this.pictureBox1);
            this.Name = "InstallFinish";
            this.Text = "InstallPrint";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.InstallPrint_Paint);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.LB_InstallFinish, 0);
            this.Controls.SetChildIndex(this.LB_Tip, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private PictureBox pictureBox1;
        private Label LB_InstallFinish;
        private Label LB_Tip;
 

    }
}
