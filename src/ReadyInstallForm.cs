/*
 * Shows a license-and-contact screen and, once its checkbox is ticked, turns a click on the
 * install label into a chain of modal dialogs. The chain is link detection, printer selection and
 * the install. The shared m_stuSetInfo is built by GetInstallInfo from the static
 * StartInstallForm.m_xml and the dialogs' choices, trimmed to the chosen extra drivers, then read
 * by StartInstall. StartInstall stops if a printer with that install name already exists, and
 * otherwise runs the install and the finish or error dialog. A custom scrollbar drives the license
 * list box through Win32 scroll calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DriverSetup.Properties;
using StampsManage;

namespace DriverSetup
{
	public class ReadyInstallForm : FormTemplate, IMessageFilter
	{
		private IContainer components;

		private CheckBox checkBox1;

		private Label LB_Install;

		/// <summary>
		/// Filled in LB_Install_MouseDown just before StartInstall, which reads it, so that order
		/// must be kept.
		/// </summary>
		public StuSetupInfo m_stuSetInfo = default(StuSetupInfo);

		private ListBox listBox1;

		private ToolTip toolTip1;

		private CustomScrollbar customScrollbar1;


		public ReadyInstallForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registered for the whole application thread in Load; returning true drops every message
		/// with id 522 before any control sees it, while all other messages pass.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg == 522)
			{
				return true;
			}

			return false;
		}

		private void ReadyInstallForm_Load(object sender, EventArgs e)
		{
			Application.AddMessageFilter(this);
			
			// Requires StartInstallForm.m_xml to be loaded before this form loads.
			Text = StartInstallForm.m_xml.m_AppSet.AppName;
		}

		/// <summary>
		/// Redraws the fixed-position texts and image on every paint, disposing each GDI object it
		/// creates. The list is filled only on the first paint, while it is empty. The scrollbar
		/// range then follows the line count: 40 non-empty lines give Maximum 40.
		/// </summary>
		private void InstallOneForm_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Brush brush = new SolidBrush(ForeColor);
			Font font = new Font(Settings.Default.IDS_FontName, 13f, FontStyle.Bold);
			Font font2 = new Font(Settings.Default.IDS_FontName, 13f, FontStyle.Regular);
			graphics.DrawString(Settings.Default.IDS_TipLicenseAge, font, brush, new Point(60, 99));
			graphics.DrawString(Settings.Default.IDS_TipPleaseRed, font2, brush, new Point(61, 124));
			graphics.DrawString(Settings.Default.IDS_TipCallMe, font, brush, new Point(353, 99));
			graphics.DrawString(Settings.Default.IDS_TipWeChar, font2, brush, new Point(353, 124));
			graphics.DrawString(Settings.Default.IDS_TipServiceHot, font2, brush, new Point(353, 320));
			graphics.DrawString(Settings.Default.IDS_Tip400, font2, brush, new Point(440, 340));
			Image image = Resources.微信二维码;
			Rectangle destRect = new Rectangle(407, 160, image.Width, image.Height);
			graphics.DrawImage(image, destRect);
			image.Dispose();
			font2.Dispose();
			font.Dispose();
			brush.Dispose();
			if (listBox1.Items.Count == 0)
			{
				AddTxtToLst(Settings.Default.IDS_APPExplanation, listBox1);
			}
			customScrollbar1.Maximum = this.listBox1.Items.Count;
		}

		/// <summary>
		/// Reads with the system default code page and skips blank lines. The loop ends on the null
		/// that ReadLine returns at end of file, and IsNullOrEmpty keeps that null out of the list.
		/// A missing file throws from the StreamReader constructor.
		/// </summary>
		private void AddTxtToLst(string path, ListBox lst)
		{
			StreamReader streamReader = new StreamReader(path, Encoding.Default);
			String line = "";
			while (line != null)
			{
				
				line = streamReader.ReadLine();
				if (!string.IsNullOrEmpty(line))
				{
					lst.Items.Add(line);
				}
			}
			streamReader.Close();

		}

		/// <summary>
		/// Unticked, a click only sets a tooltip. Ticked, each pass hides the form and opens the
		/// link dialog. The detected values are used only when it returns OK and the detected model
		/// is a key of m_list. Otherwise OK on ShowNoLinkForm retries, and any other answer falls
		/// through to manual selection.
		/// </summary>
		private void LB_Install_MouseDown(object sender, MouseEventArgs e)
		{
			if (checkBox1.CheckState == CheckState.Checked)
			{
				PrintLinkForm printLinkForm;
				do
				{
					printLinkForm = new PrintLinkForm();
					Hide();
					if (DialogResult.OK == printLinkForm.ShowDialog() && StartInstallForm.m_xml.m_list.ContainsKey(printLinkForm.m_LinkModel.ToString()))
					{
						ShowPrintForm showPrintForm2 = new ShowPrintForm(printLinkForm.m_LinkModel.ToString(), printLinkForm.m_LinkPort.ToString());
						if (showPrintForm2.ShowDialog() == DialogResult.Cancel)
						{
							Application.Exit();
							return;
						}

						m_stuSetInfo = GetInstallInfo(printLinkForm.m_LinkModel.ToString(), printLinkForm.m_LinkCmd.ToString(), printLinkForm.m_LinkProdu.ToString(), StartInstallForm.m_xml, showPrintForm2.m_SelPrint, showPrintForm2.m_SelPort);
						m_stuSetInfo.hWnd = NativeMethods.GetForegroundWindow();
						m_stuSetInfo.CopyDocAndTool = showPrintForm2.m_SelDocAndTool;
						// Keeps the ConDriver entries whose Name is in the dialog's m_OtherDrvier,
						// at most 5, in ConDriver order. Empty slots stay null. For example,
						// ConDriver A,B,C with C,A picked gives [A,C,null,null,null].
						StuConfigInfo[] array2 = new StuConfigInfo[5];
						int num2 = 0;
						StuConfigInfo[] conDriver2 = m_stuSetInfo.ConDriver;
						foreach (StuConfigInfo stuConfigInfo2 in conDriver2)
						{
							foreach (object obj3 in showPrintForm2.m_OtherDrvier)
							{
								string text2 = obj3.ToString();
								if (text2 == stuConfigInfo2.Name && num2 < array2.Length)
								{
									array2[num2] = stuConfigInfo2;
									num2++;
								}
							}
						}

						m_stuSetInfo.ConDriver = array2;
						StartInstall();
						return;
					}
				}
				while (DialogResult.OK == new ShowNoLinkForm().ShowDialog());

				// With empty link strings GetInstallInfo never sees a model match, so the setup
				// comes out offline with default GPD and command.
				ShowPrintForm showPrintForm = new ShowPrintForm("", "");
				if (DialogResult.Cancel == showPrintForm.ShowDialog())
				{
					Application.Exit();
					return;
				}

				m_stuSetInfo = GetInstallInfo("", "", "", StartInstallForm.m_xml, showPrintForm.m_SelPrint, showPrintForm.m_SelPort);
				m_stuSetInfo.hWnd = NativeMethods.GetForegroundWindow();
				m_stuSetInfo.CopyDocAndTool = showPrintForm.m_SelDocAndTool;
				StuConfigInfo[] array = new StuConfigInfo[5];
				int num = 0;
				StuConfigInfo[] conDriver = m_stuSetInfo.ConDriver;
				foreach (StuConfigInfo stuConfigInfo in conDriver)
				{
					foreach (object obj2 in showPrintForm.m_OtherDrvier)
					{
						string text = obj2.ToString();
						if (text == stuConfigInfo.Name && num < array.Length)
						{
							array[num] = stuConfigInfo;
							num++;
						}
					}
				}

				m_stuSetInfo.ConDriver = array;
				StartInstall();
				return;
			}
			else
			{
				toolTip1.SetToolTip(LB_Install, Settings.Default.IDS_TipTool);
			}

		}

		private void LB_Install_MouseMove(object sender, MouseEventArgs e)
		{
			LB_Install.Image = Resources.立即安装_已勾选;
		}

		private void LB_Install_MouseLeave(object sender, EventArgs e)
		{
			LB_Install.Image = Resources.立即安装_未勾选;
		}

		/// <summary>
		/// SelPrint must be a key of m_list, and the final CMD must be a key of m_listFile.
		/// bOnlineSetup stays true only when the detected model equals SelPrint and the detected
		/// command equals its default. If only the command differs, the GPD comes from that
		/// command's m_listFile entry, or from the defaults when no command was detected. Any other
		/// model gives the defaults.
		/// </summary>
		public StuSetupInfo GetInstallInfo(string LinkPriter, string LinkCommand, string LinkProduction, PrintInfoXml Xml, string SelPrint, string SelPort)
		{
			StuSetupInfo result = default(StuSetupInfo);
			result.InstallName = Settings.Default.IDS_InstallNameTitle + SelPrint + Xml.m_list[SelPrint].InstallName;
			result.PrintModel = SelPrint;
			result.bOnlineSetup = true;
			result.bNewModel = false;
			result.Point = Xml.m_list[SelPrint].DefFolder;
			result.infName = Xml.m_list[SelPrint].InfName;
			result.CMD = Xml.m_list[SelPrint].DefCmd;
			result.ConDriver = Xml.m_list[SelPrint].ConDriver;
			result.Port = SelPort;
			if (LinkProduction == "")
			{
				result.MFG = Settings.Default.IDS_DefMFG;
			}
			else
			{
				result.MFG = LinkProduction;
			}

			if (result.PrintModel == LinkPriter)
			{
				if (Xml.m_list[SelPrint].DefCmd == LinkCommand)
				{
					result.GPD = Xml.m_list[SelPrint].DefGpd;
				}
				else
				{
					result.bOnlineSetup = false;
					if (LinkCommand == "")
					{
						result.GPD = Xml.m_list[SelPrint].DefGpd;
						result.CMD = Xml.m_list[SelPrint].DefCmd;
					}
					else
					{
						result.GPD = Xml.m_listFile[LinkCommand].CmdDefGPD;
						result.CMD = LinkCommand;
					}
				}
			}
			else
			{
				result.bOnlineSetup = false;
				result.GPD = Xml.m_list[SelPrint].DefGpd;
			}

			// Install file lists come from CMD as finally chosen above, not from the default
			// command.
			result.InsFile.DependentFiles = Xml.m_listFile[result.CMD].DependentFiles;
			result.InsFile.CoverFile = Xml.m_listFile[result.CMD].CoverFile;
			result.InsFile.MustCopy = Xml.m_listFile[result.CMD].MustCopy;
			return result;
		}

		public void ShellUninstallExe()
		{
			// Plain concatenation, so IDS_UnExePath must begin with a path separator. The result
			// depends on the working directory. Only Win32Exception is caught, and it is shown to
			// the user.
			string fileName = Environment.CurrentDirectory + Settings.Default.IDS_UnExePath;
			new ProcessStartInfo();
			try
			{
				Process.Start(fileName);
			}
			catch (Win32Exception arg)
			{
				MessageBox.Show(string.Format("系统找不到指定的文件。\r{0}", arg.Message), Settings.Default.IDS_TIP);
			}

		}

		/// <summary>
		/// The static g_bX64 flag picks the 64- or 32-bit native check on InstallName. A failed or
		/// cancelled InstallPrint hides this form and passes its m_iRet code and two messages to
		/// the error dialog.
		/// </summary>
		public void StartInstall()
		{
			bool flag = false;
			if (StartInstallForm.g_bX64)
			{
				flag = NativeMethods.IsHavePrint_X64(m_stuSetInfo.InstallName);
			}
			else
			{
				flag = NativeMethods.IsHavePrint_X86(m_stuSetInfo.InstallName);
			}

			if (flag)
			{
				MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
				DialogResult dialogResult = MessageBox.Show(Settings.Default.IDS_TipHavePrint + m_stuSetInfo.InstallName + Settings.Default.IDS_TipHavePrint1, Settings.Default.IDS_TIP, buttons);
				// OK launches the uninstaller; either answer quits, and the install does not continue.
				if (dialogResult == DialogResult.OK)
				{
					ShellUninstallExe();
				}
				Application.Exit();

			}
			else
			{
				InstallPrint installPrint = new InstallPrint(m_stuSetInfo);
				if (DialogResult.OK == installPrint.ShowDialog())
				{
					new InstallFinish(m_stuSetInfo).ShowDialog();
					return;
				}

				Hide();
				string[] mess = new string[2]
				{
					Settings.Default.IDS_TipInstallError1,
					Settings.Default.IDS_TipInstallError2
				};
				new MesError(installPrint.m_iRet, mess).ShowDialog();
			}

		}

		/// <summary>
		/// Returns whether Linkprint is a key of m_list. When it is not, it rewrites Linkprint
		/// through ref: with no command it becomes the first key in enumeration order, otherwise it
		/// becomes the command's CmdPrint. Keys A,B with Linkprint Z and command "" give false and
		/// Linkprint A.
		/// </summary>
		private bool HavePrint(ref string Linkprint, string Linkcmd)
		{
			bool result = false;
			string text = "";
			int num = 0;
			foreach (string key in StartInstallForm.m_xml.m_list.Keys)
			{
				if (num == 0)
				{
					text = key;
					num++;
				}

				if (Linkprint == key)
				{
					result = true;
					break;
				}
			}

			if (!result)
			{
				if (Linkcmd == "")
				{
					Linkprint = text;
				}
				else
				{
					Linkprint = StartInstallForm.m_xml.m_listFile[Linkcmd].CmdPrint;
				}
			}

			return result;
		}

		/// <summary>
		/// Copies the list box's current vertical scroll info, sets its position to the scrollbar
		/// Value and writes it back with redraw. It then posts a scroll message carrying that
		/// position, cast to short, so the list contents move as well.
		/// </summary>
		private void customScrollbar1_Scroll(object sender, EventArgs e)
		{
			SCROLLINFO tvImageListScrollInfo = this.tvImageListScrollInfo;
			tvImageListScrollInfo.nPos = (int)this.customScrollbar1.Value;
			Win32API.SetScrollInfo(this.listBox1.Handle, 1, ref tvImageListScrollInfo, true);
			Console.WriteLine(tvImageListScrollInfo.nPos);
			Win32API.PostMessage(this.listBox1.Handle, 277u, Win32API.MakeLong(5, (short)tvImageListScrollInfo.nPos), 0);
		}

		/// <summary>
		/// Each read builds a fresh SCROLLINFO. cbSize is set to the marshalled struct size before
		/// GetScrollInfo fills the fields selected by fMask.
		/// </summary>
		public SCROLLINFO tvImageListScrollInfo
		{
			get
			{
				SCROLLINFO result = default(SCROLLINFO);
				result.cbSize = (uint)Marshal.SizeOf(result);
				result.fMask = 31u;
				Win32API.GetScrollInfo(this.listBox1.Handle, 1, ref result);
				return result;
			}
		}

		
		/// <summary>
		/// components owns toolTip1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(…,0) moves a control to the front, so customScrollbar1 ends topmost.
		/// It sits at x 232 to 249, over the right edge of listBox1, which spans x 60 to 250.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriverSetup.ReadyInstallForm));
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.LB_Install = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.customScrollbar1 = new DriverSetup.CustomScrollbar();
			this.SuspendLayout();
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(60, 344);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(228, 16);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "我已阅读并接受《软件使用许可协议》";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// LB_Install
			// 
			this.LB_Install.Image = global::DriverSetup.Properties.Resources.立即安装_未勾选;
			this.LB_Install.Location = new System.Drawing.Point(228, 387);
			this.LB_Install.Name = "LB_Install";
			this.LB_Install.Size = new System.Drawing.Size(193, 72);
			this.LB_Install.TabIndex = 4;
			this.LB_Install.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LB_Install_MouseDown);
			this.LB_Install.MouseLeave += new System.EventHandler(this.LB_Install_MouseLeave);
			this.LB_Install.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LB_Install_MouseMove);
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(60, 154);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(190, 172);
			this.listBox1.TabIndex = 5;
			// 
			// customScrollbar1
			// 
			this.customScrollbar1.ChannelColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(166)))), ((int)(((byte)(3)))));
			this.customScrollbar1.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.DownArrowImage")));
			this.customScrollbar1.LargeChange = 10;
			this.customScrollbar1.Location = new System.Drawing.Point(232, 155);
			this.customScrollbar1.Maximum = 100;
			this.customScrollbar1.Minimum = 0;
			this.customScrollbar1.MinimumSize = new System.Drawing.Size(15, 50);
			this.customScrollbar1.Name = "customScrollbar1";
			this.customScrollbar1.Size = new System.Drawing.Size(17, 170);
			this.customScrollbar1.SmallChange = 1;
			this.customScrollbar1.TabIndex = 6;
			this.customScrollbar1.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbBottomImage")));
			this.customScrollbar1.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbMiddleImage")));
			this.customScrollbar1.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.UpArrowImage")));
			this.customScrollbar1.Value = 0;
			this.customScrollbar1.Scroll += new System.EventHandler(this.customScrollbar1_Scroll);
			// 
			// ReadyInstallForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 482);
			this.Controls.Add(this.customScrollbar1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.LB_Install);
			this.Controls.Add(this.checkBox1);
			this.Name = "ReadyInstallForm";
			this.Text = "InstallOneForm";
			this.Load += new System.EventHandler(this.ReadyInstallForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.InstallOneForm_Paint);
			this.Controls.SetChildIndex(this.checkBox1, 0);
			this.Controls.SetChildIndex(this.LB_Install, 0);
			this.Controls.SetChildIndex(this.listBox1, 0);
			this.Controls.SetChildIndex(this.customScrollbar1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
