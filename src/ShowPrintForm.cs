/*
 * Lets the user confirm a printer model, a port and a checklist of extras before installing. The
 * constructor takes a suggested model and port. Load fills the model list from the configuration,
 * which raises SKCB_Print_SelectedIndexChanged and rebuilds the checklist, and fills the port list
 * from a native enumeration. In the checklist, the uninstall entry and drivers whose device is not
 * linked are Indeterminate, and LB_DocAndTool_ItemCheck keeps them from being toggled. Pressing
 * the OK image collects the checked entries into m_SelDocAndTool and m_OtherDrvier and closes the
 * form with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using StampsManage;
using DMSkin.Metro.Controls;
using DMSkin.Metro;

namespace DriverSetup
{
    public partial class ShowPrintForm : FormTemplate
    {
        /// <summary>
        /// An image button built in code; its MouseDown acts as the click.
        /// </summary>
        private ImagePicbox Pic_OK;


        public string m_SelPrint;
        public string m_SelPort;
        /// <summary>
        /// Semicolon-terminated list built on OK; it starts null and concatenating null with a
        /// string gives just the string.
        /// </summary>
        public string m_SelDocAndTool;
        public ArrayList m_OtherDrvier = new ArrayList();

        /// <summary>
        /// Receives the native port list as names, each ending in '@'; 4048 is only the starting
        /// capacity.
        /// </summary>
        public StringBuilder m_AllPort = new StringBuilder(4048);
        public ShowPrintForm(string model, string port)
        {
            InitializeComponent();


            Pic_OK = new ImagePicbox(Properties.Resources.确定_未选中, Properties.Resources.确定_已选中);
            // Centred horizontally, 20 pixels above the bottom of the form's outer height.
            this.Pic_OK.Location = new Point((this.Width - this.Pic_OK.Width) / 2, (this.Height - this.Pic_OK.Height) - 20);
            this.Pic_OK.MouseDown += new MouseEventHandler(Pic_OK_Click);
            this.Controls.Add(Pic_OK);

            this.m_SelPrint = model;
            this.m_SelPort = port;

            this.Text = StartInstallForm.m_xml.m_AppSet.AppName;

        }
     

        /// <summary>
        /// CheckedIndices includes Indeterminate items as well as Checked ones. Each item is
        /// selected so that Text returns its label. Because the uninstall entry is locked
        /// Indeterminate, IDS_Uninstall1 is always appended. Doc and Tool add their own labels only
        /// if they are still checked. For example, leaving both checked gives m_SelDocAndTool =
        /// Uninstall1;Doc;Tool; in terms of those settings' values.
        /// </summary>
        private void Pic_OK_Click(object sender, EventArgs e)
        {
            IEnumerator enumerator2 = this.LB_DocAndTool.CheckedIndices.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                int num = (int)enumerator2.Current;
                this.LB_DocAndTool.SelectedItem = this.LB_DocAndTool.Items[num];
                if ((this.LB_DocAndTool.Text == Properties.Settings.Default.IDS_Doc) || (this.LB_DocAndTool.Text == Properties.Settings.Default.IDS_Tool))
                {
                    this.m_SelDocAndTool = this.m_SelDocAndTool + this.LB_DocAndTool.Text + ";";
                }
                else if (this.LB_DocAndTool.Text == Properties.Settings.Default.IDS_Uninstall)
                {
                    this.m_SelDocAndTool = this.m_SelDocAndTool + Properties.Settings.Default.IDS_Uninstall1 + ";";
                }
                else if (CheckState.Indeterminate != this.LB_DocAndTool.GetItemCheckState(num))
                {
                    this.m_OtherDrvier.Add(this.LB_DocAndTool.Text);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void ShowNoLinkForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(base.ForeColor);
            Font font = new Font(Properties.Settings.Default.IDS_FontName, 12f, FontStyle.Regular);
            // Each caption is drawn 25 pixels above its control, so the captions follow the
            // controls if they are moved.
            g.DrawString(Properties.Settings.Default.IDS_TipModel, font, brush, new Point(this.SKCB_Print.Location.X, this.SKCB_Print.Location.Y - 25));
            g.DrawString(Properties.Settings.Default.IDS_TipPort, font, brush, new Point(this.SKCB_Port.Location.X, this.SKCB_Port.Location.Y - 25));
            g.DrawString(Properties.Settings.Default.IDS_TipAnyMore, font, brush, new Point(380, this.LB_DocAndTool.Location.Y - 25));

           
            Brush b = new SolidBrush(Color.LightGray);
            Pen p = new Pen(b, 1);
            // A light grey vertical divider at half the form width separates the model and port
            // column from the checklist.
            g.DrawLine(p, new Point(this.Width / 2, 255), new Point(this.Width/2, 365));
            p.Dispose();
            b.Dispose();
            font.Dispose();
            brush.Dispose();
        }

        

        private void ShowPrintForm_Load(object sender, EventArgs e)
        {
           

            int index = 0;
            int selindex = 0;
            // SKCB_Print is not sorted, so a combo index equals the key's position in the list. If
            // the suggested model is not found, selindex stays 0 and the first model is chosen.
            foreach (KeyValuePair<string, StuPrintInfo> kvp in StartInstallForm.m_xml.m_list)
            {
                this.SKCB_Print.Items.Add(kvp.Key);
                if (m_SelPrint == kvp.Key)
                {
                    selindex = index;
                }
                index++;
            }
            // Setting the index raises SKCB_Print_SelectedIndexChanged, which builds the checklist
            // for this model.
            this.SKCB_Print.SelectedIndex = selindex;
            this.m_SelPrint = this.SKCB_Print.SelectedItem.ToString();
            this.SKCB_Print.Text = m_SelPrint;


            this.m_AllPort.Remove(0, this.m_AllPort.Length);
            bool bResult = false;
            if (StartInstallForm.g_bX64)
            {
                bResult = NativeMethods.EnumerateAllPort_X64(this.m_AllPort);
            }
            else
            {
                bResult = NativeMethods.EnumerateAllPort_X86(this.m_AllPort);
            }
            if (bResult)
            {
                string s = m_AllPort.ToString();
                int begin = 0, length = 0;
                // Splits the list on '@'; the loop ends when no further '@' is found, so text
                // after the last '@' is dropped. For example, "COM1:@LPT1:@" gives two items.
                for (length = 0; length <= s.Length; )
                {
                    int end = s.IndexOf("@", begin);
                    if (end == -1)
                        break;
                    string item = s.Substring(begin, end - begin);
                    SKCB_Port.Items.Add(item);
                    length = length + (end - begin);
                    begin = end + 1;
                }
                // An empty suggested port falls back to the first port containing "LPT1:".
                if (this.m_SelPort != "")
                {
                    this.SKCB_Port.SelectedIndex = this.SetPortDef(this.m_SelPort);
                }
                else
                {
                    this.SKCB_Port.SelectedIndex = this.SetPortDef("LPT1:");
                }
                this.m_SelPort = this.SKCB_Port.SelectedItem.ToString();
                this.SKCB_Port.Text = m_SelPort;

                // Clicking toggles items only when the ports were enumerated; ItemCheck still
                // blocks changes to Indeterminate items.
                this.LB_DocAndTool.CheckOnClick = true;
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.IDS_Error2);
            }


        }

        /// <summary>
        /// Returns the index of the first item, in sorted order, that contains sItem as a
        /// substring, or 0 if none does. For example, "LPT1:" matches an item "LPT1:".
        /// </summary>
        private int SetPortDef(string sItem)
        {
            int index = 0;
            for (int h = 0; h < this.SKCB_Port.Items.Count; h++)
            {
                string strB = this.SKCB_Port.GetItemText(this.SKCB_Port.Items[h]);
                if (strB.IndexOf(sItem) != -1)
                {
                    index = h;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Runs before the state changes. An item that is currently Indeterminate has its new value
        /// forced back to Indeterminate, so it can never be toggled. For driver items, a tooltip
        /// built from IDS_TipNoLink4, the item name and IDS_TipNoLink5 explains why. The
        /// programmatic changes in SKCB_Print_SelectedIndexChanged start from Unchecked or Checked,
        /// so they pass through.
        /// </summary>
        private void LB_DocAndTool_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckState state = this.LB_DocAndTool.GetItemCheckState(e.Index);
            if (CheckState.Indeterminate == state)
            {
                e.NewValue = CheckState.Indeterminate;

                if (this.LB_DocAndTool.Items[e.Index].ToString() != Properties.Settings.Default.IDS_Uninstall)
                {
                    this.metroToolTip1.SetToolTip(this.LB_DocAndTool, Properties.Settings.Default.IDS_TipNoLink4+ this.LB_DocAndTool.Items[e.Index].ToString()+Properties.Settings.Default.IDS_TipNoLink5);
                }
                return;
            }
        }

        private void SKCB_Print_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_SelPrint = this.SKCB_Print.SelectedItem.ToString();
            if (this.m_SelPrint != "")
            {
                this.LB_DocAndTool.Items.Clear();
                this.LB_DocAndTool.Items.Add(Properties.Settings.Default.IDS_Uninstall);
                this.LB_DocAndTool.Items.Add(Properties.Settings.Default.IDS_Doc);
                this.LB_DocAndTool.Items.Add(Properties.Settings.Default.IDS_Tool);

                // Item 0 is set Checked first and then Indeterminate, so the uninstall entry ends
                // locked and is always collected on OK.
                this.LB_DocAndTool.SetItemCheckState(0, CheckState.Checked);
                this.LB_DocAndTool.SetItemCheckState(1, CheckState.Checked);
                this.LB_DocAndTool.SetItemCheckState(2, CheckState.Checked);
                this.LB_DocAndTool.SetItemCheckState(0, CheckState.Indeterminate);
            
                bool blinked;
                // The key comes from the model list, which was filled from these same keys.
                // Drivers with an empty or null name are skipped.
                foreach (StuConfigInfo data in StartInstallForm.m_xml.m_list[this.m_SelPrint].ConDriver)
                {
                    if ((data.Name != "") && (data.Name != null))
                    {
                        this.LB_DocAndTool.Items.Add(data.Name);
                        blinked = false;
                        if (StartInstallForm.g_bX64)
                        {
                            blinked = NativeMethods.DriverIsLink_X64(data.vidpid);
                        }
                        else
                        {
                            blinked = NativeMethods.DriverIsLink_X86(data.vidpid);
                        }
                        // A linked device's driver starts Checked and can be unchecked. An
                        // unlinked one starts Indeterminate and stays locked.
                        if (blinked)
                        {
                            this.LB_DocAndTool.SetItemCheckState(this.LB_DocAndTool.Items.Count-1, CheckState.Checked);
                        }
                        else
                        {
                            this.LB_DocAndTool.SetItemCheckState(this.LB_DocAndTool.Items.Count-1, CheckState.Indeterminate);
                        }
                    }
                }
            }
        }

        private void SKCB_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps m_SelPort in step with the port the user picks.
            this.m_SelPort = this.SKCB_Port.SelectedItem.ToString();
        }
    }
}
