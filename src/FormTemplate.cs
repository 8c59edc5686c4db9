/*
 * A borderless window base, derived from by InstallFinish and StartInstallForm, that paints a
 * header image and a dark 4-pixel frame, adds image close and minimize buttons at the top right,
 * and lets the user drag the window with the left button. The three mouse handlers share mouseOff
 * and leftFlag: MouseDown starts a drag, MouseMove follows the cursor and MouseUp ends it. The
 * constructor runs InitializeComponent first because the button positions are computed from the
 * Width it sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DriverSetup
{
  public  class FormTemplate: Form
    {
        private ImagePicbox Pic_Close;
        private ImagePicbox Pic_Min;
        private System.ComponentModel.IContainer components = null;
        public FormTemplate()
        {
            InitializeComponent();
          
            Pic_Close = new ImagePicbox( DriverSetup.Properties.Resources.主窗口关闭未选中, DriverSetup.Properties.Resources.主窗口关闭选中);
            Pic_Min = new ImagePicbox(DriverSetup.Properties.Resources.主窗口最小化未选中,DriverSetup.Properties.Resources.主窗口最小化选中);

            // The close button sits 7 pixels in from the right edge at y = 2. With the designer
            // width of 653 and, say, a 30-pixel button, X is 653 - 30 - 7 = 616, and the minimize
            // button goes flush to its left.
            Pic_Close.Location = new Point(this.Width - Pic_Close.Width - 7, 2);
            Pic_Min.Location = new Point(Pic_Close.Location.X - Pic_Min.Width, 2);

            // MouseDown is used, so the action fires on press. The handlers declared with
            // EventArgs are accepted here by delegate contravariance.
            Pic_Close.MouseDown += new MouseEventHandler(Pic_Close_Click);
            Pic_Min.MouseDown +=new MouseEventHandler (Pic_Min_Click );
         
            this.Controls.Add(Pic_Close);
            this.Controls.Add(Pic_Min);
        }

        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated press point inside the form. With no border, the client and
                // window origins coincide, so adding this offset to the screen cursor gives the
                // new window location.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }
        //模仿界面栏
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: a press at (100, 20) with the cursor now at screen (500, 300) moves the
            // form to (400, 280), so the grabbed point stays under the cursor. Presses on child
            // controls never reach these handlers.
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }
        //当鼠标松开时, 把标志置为false;
        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Image i = DriverSetup.Properties.Resources.开始界面_标头;
            Rectangle rect = new Rectangle(0, 0, i.Width, i.Height);
            g.DrawImage(i, rect);
            i.Dispose();

            // The 4-pixel pen is centred on each edge, so about half of each line falls outside
            // the form. The frame is drawn after the header image, so it stays on top.
            Pen p = new Pen( ColorTranslator.FromHtml( "#313131"),4);
            g.DrawLine(p,0, 0, this.Width, 0);
            g.DrawLine(p, 0, 0, 0, this.Height);
            g.DrawLine(p, 0, this.Height, this.Width, this.Height);
            g.DrawLine(p, this.Width, 0, this.Width, this.Height);
            p.Dispose();

        }
        private void Pic_Close_Click(object sender, EventArgs e)
        {
            MessageBoxButtons oKCancle = MessageBoxButtons.OKCancel;
            DialogResult dr = MessageBox.Show("确定要退出吗?", "提示", oKCancle);
            if ( dr == DialogResult.OK )
            {
                Application.Exit();
            }
        }

        private void Pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

          protected override CreateParams CreateParams
        {
            get
            {
                // Adds the minimize-box window style that a borderless form lacks, so the shell
                // treats the window as minimizable, for example from its taskbar button.
                const int WS_MINIMIZEBOX = 0x20000;
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | WS_MINIMIZEBOX;   // Turn on the WS_MINIMIZEBOX style flag
                return cp;
            }
        }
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
