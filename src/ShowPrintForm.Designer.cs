namespace DriverSetup
{
    partial class ShowPrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LB_DocAndTool = new System.Windows.Forms.CheckedListBox();
            this.SKCB_Port = new DMSkin.Metro.Controls.MetroComboBox();
            this.SKCB_Print = new DMSkin.Metro.Controls.MetroComboBox();
            this.metroToolTip1 = new DMSkin.Metro.Components.MetroToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DriverSetup.Properties.Resources.安装;
            this.pictureBox1.Location = new System.Drawing.Point(74, 67);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(522, 150);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // LB_DocAndTool
            // 
            this.LB_DocAndTool.FormattingEnabled = true;
            this.LB_DocAndTool.Location = new System.Drawing.Point(380, 273);
            this.LB_DocAndTool.Name = "LB_DocAndTool";
            this.LB_DocAndTool.Size = new System.Drawing.Size(170, 100);
            this.LB_DocAndTool.TabIndex = 8;
            this.LB_DocAndTool.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LB_DocAndTool_ItemCheck);
            // 
            // SKCB_Port
            // 
            this.SKCB_Port.BackColor = System.Drawing.SystemColors.Window;
            this.SKCB_Port.DM_FontSize = DMSkin.Metro.MetroComboBoxSize.Small;
            this.SKCB_Port.DM_UseSelectable = true;
            this.SKCB_Port.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SKCB_Port.FormattingEnabled = true;
            this.SKCB_Port.ItemHeight = 21;
            this.SKCB_Port.Location = new System.Drawing.Point(103, 346);
            this.SKCB_Port.MaxDropDownItems = 5;
            this.SKCB_Port.Name = "SKCB_Port";
            this.SKCB_Port.Size = new System.Drawing.Size(167, 27);
            this.SKCB_Port.Sorted = true;
            this.SKCB_Port.TabIndex = 11;
            this.SKCB_Port.SelectedIndexChanged += new System.EventHandler(this.SKCB_Port_SelectedIndexChanged);
            // 
            // SKCB_Print
            // 
            this.SKCB_Print.DM_UseSelectable = true;
            this.SKCB_Print.FormattingEnabled = true;
            this.SKCB_Print.ItemHeight = 24;
            this.SKCB_Print.Location = new System.Drawing.Point(103, 273);
            this.SKCB_Print.Name = "SKCB_Print";
            this.SKCB_Print.Size = new System.Drawing.Size(167, 30);
            this.SKCB_Print.TabIndex = 11;
            this.SKCB_Print.SelectedIndexChanged += new System.EventHandler(this.SKCB_Print_SelectedIndexChanged);
            // 
            // metroToolTip1
            // 
            this.metroToolTip1.Style = DMSkin.Metro.MetroColorStyle.Yellow;
            this.metroToolTip1.StyleManager = null;
            this.metroToolTip1.Theme = DMSkin.Metro.MetroThemeStyle.Light;
            // 
            // ShowPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Controls.Add(this.SKCB_Print);
            this.Controls.Add(this.SKCB_Port);
            this.Controls.Add(this.LB_DocAndTool);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ShowPrintForm";
            this.Text = "ShowNoLinkForm";
            this.Load += new System.EventHandler(this.ShowPrintForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowNoLinkForm_Paint);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.LB_DocAndTool, 0);
            this.Controls.SetChildIndex(this.SKCB_Port, 0);
            this.Controls.SetChildIndex(this.SKCB_Print, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckedListBox LB_DocAndTool;
        private DMSkin.Metro.Controls.MetroComboBox SKCB_Port;
        private DMSkin.Metro.Controls.MetroComboBox SKCB_Print;
        private DMSkin.Metro.Components.MetroToolTip metroToolTip1;
    }
}
