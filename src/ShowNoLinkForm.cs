/*
 * Page shown when no printer is found, offering two image buttons. Both buttons are built in the
 * constructor and placed symmetrically about the centre. Each press sets a DialogResult and closes
 * the page, so the caller reads OK as "detect again" and Cancel as "choose by hand". The paint
 * handler draws one bold line and two smaller lines of tip text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DriverSetup
{
    /// <summary>
    /// Shown when detection finds no printer: OK detects again, Cancel goes on to choosing the
    /// model and port by hand.
    /// </summary>
    public partial class ShowNoLinkForm : FormTemplate
    {
        /// <summary>
        /// Answers OK.
        /// </summary>
        private ImagePicbox Pic_Again;
        /// <summary>
        /// Answers Cancel.
        /// </summary>
        private ImagePicbox Pic_Manual;

        private System.ComponentModel.IContainer components = null;

        public ShowNoLinkForm()
        {
            InitializeComponent();

            // The two images of each pair are passed as the unselected and selected looks.
            Pic_Again = new ImagePicbox(Properties.Resources.重新检测_未选中, Properties.Resources.重新检测_已选中);
            Pic_Manual = new ImagePicbox(Properties.Resources.手动选择_未选中, Properties.Resources.手动选择_已选中);
            // Side by side, 20 px either side of the centre and 20 px above the bottom edge.
            this.Pic_Again.Location = new Point(this.Width / 2 - this.Pic_Again.Width - 20, (this.Height - this.Pic_Again.Height) - 20);
            // Its left edge sits 20 px right of centre, mirroring Pic_Again.
            this.Pic_Manual.Location = new Point(this.Width / 2 + 20, (this.Height - this.Pic_Manual.Height) - 20);
            // Both buttons use MouseDown, so a press acts immediately.
            this.Pic_Again.MouseDown += new MouseEventHandler(Pic_Again_Click);
            this.Pic_Manual.MouseDown += new MouseEventHandler(Pic_Manual_Click);
            this.Controls.Add(Pic_Again);
            this.Controls.Add(Pic_Manual);

            this.Text = StartInstallForm.m_xml.m_AppSet.AppName;
        }

        /// <summary>
        /// OK tells the caller to run detection again.
        /// </summary>
        private void Pic_Again_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel tells the caller to move on to choosing by hand.
        /// </summary>
        private void Pic_Manual_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The title is drawn at y 120 in 18 pt bold; the two tips are drawn at y 190 and 220 in 12
        /// pt.
        /// </summary>
        private void ShowNoLinkForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(base.ForeColor);
            Font font = new Font(Properties.Settings.Default.IDS_FontName, 18f, FontStyle.Bold);
            g.DrawString(Properties.Settings.Default.IDS_TipNoLink1, font, brush, new Point(74, 120));

            Font font2 = new Font(Properties.Settings.Default.IDS_FontName, 12f, FontStyle.Regular);
            g.DrawString(Properties.Settings.Default.IDS_TipNoLink2, font2, brush, new Point(74, 190));
            g.DrawString(Properties.Settings.Default.IDS_TipNoLink3, font2, brush, new Point(74, 220));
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
            // ShowNoLinkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Name = "ShowNoLinkForm";
            this.Text = "ShowNoLinkForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowNoLinkForm_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
