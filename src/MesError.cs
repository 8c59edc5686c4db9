/*
 * Error page: shows an error code in large type, with the given messages listed below it. The only
 * button is an image box that the constructor adds after InitializeComponent has sized the form.
 * Pressing it sets OK, closes the page and ends the whole application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DriverSetup
{
    /// <summary>
    /// Error page: draws the error code and one line for each message. OK closes this page and
    /// ends the program, as the finish page does.
    /// </summary>
    public partial class MesError : FormTemplate
    {
        /// <summary>
        /// Made in code rather than by the designer, so it is placed using the final form size.
        /// </summary>
        private ImagePicbox Pic_OK;

        int m_iErrCode;//错误代码
        string[] m_Mess;//错误信息

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Mess must not be null, because every paint reads its Length.
        /// </summary>
        public MesError(int iErrCode, string[] Mess)
        {
            InitializeComponent();
            m_iErrCode = iErrCode;
            m_Mess = Mess;

            Pic_OK = new ImagePicbox(Properties.Resources.确定_未选中, Properties.Resources.确定_已选中);
            // Centred horizontally, with its bottom 20 px above the form's bottom edge.
            this.Pic_OK.Location = new Point((this.Width - this.Pic_OK.Width) / 2, (this.Height - this.Pic_OK.Height) - 20);
            // Wired to MouseDown, so the page acts on the press rather than on release.
            this.Pic_OK.MouseDown += new MouseEventHandler(Pic_OK_Click);
            this.Controls.Add(Pic_OK);

            this.Text = StartInstallForm.m_xml.m_AppSet.AppName;
        }

        private void Pic_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
            // Application.Exit also closes every other open form, including hidden ones.
            Application.Exit();
        }

        private void MesError_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(base.ForeColor);
            Font font = new Font(Properties.Settings.Default.IDS_FontName, 18f, FontStyle.Bold);
            // The code is appended to the tip text, e.g. the tip followed by "7".
            g.DrawString(Properties.Settings.Default.IDS_TipErrorCode + m_iErrCode.ToString(), font, brush, new Point(74, 120));

            // One message a line, 30 px apart.
            Font font2 = new Font(Properties.Settings.Default.IDS_FontName, 12f, FontStyle.Regular);
            // Line i is drawn at y = 190 + 30·i: the first at 190, the second at 220; an empty
            // array draws only the code.
            for (int i = 0; i < m_Mess.Length; i++)
            {
                g.DrawString(m_Mess[i], font2, brush, new Point(74, 190 + i * 30));
            }
            font2.Dispose();
            font.Dispose();
            brush.Dispose();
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
            this.SuspendLayout();
            // 
            // MesError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Name = "MesError";
            this.Text = "MesError";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MesError_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
