/*
 * Drives the wizard pages that detect, choose and install a printer. Each test sets PRINTER_*
 * environment variables and then checks that their values come back as detection results, port
 * lists or install error codes. Modal pages are answered through Dialogs, while fields and
 * controls are read by name through Get. Install effects are checked as the ordered lines returned
 * by SpoolerLines. The install tests build their setup with GetInstallInfo, so they rely on it
 * returning the online P80 case.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DriverSetup.Properties;
using Xunit;

namespace DriverSetup.Tests
{
    /// <summary>
    /// Each test gets its environment and helpers from WizardTest.
    /// </summary>
    public class InstallTests : WizardTest
    {
        [Fact]
        public void DetectionFindsTheUsbPrinterFirst()
        {
            // USB and LPT are both present, and the expected result carries the USB values with
            // port "USB001", so USB is preferred.
            Environment.SetEnvironmentVariable("PRINTER_USB", "P58;Maker;ESC");
            Environment.SetEnvironmentVariable("PRINTER_LPT", "P80;Other;TSPL");
            PrintLinkForm form = new PrintLinkForm();

            Assert.Equal(DialogResult.OK, form.ShowDialog());
            // The four values compared are model, m_LinkProdu, command and port, in that order.
            Assert.Equal(new[] { "P58", "Maker", "ESC", "USB001" },
                new[] { form.m_LinkModel.ToString(), form.m_LinkProdu.ToString(), form.m_LinkCmd.ToString(), form.m_LinkPort });
            // The probe ends with the page, so nothing clears the values read here.
            Assert.True(form.m_thread.Join(2000));
        }

        /// <summary>
        /// Only LPT is present, so detection must take its port from PRINTER_PORTS.
        /// </summary>
        [Fact]
        public void DetectionFallsBackToLpt()
        {
            Environment.SetEnvironmentVariable("PRINTER_LPT", "P80;Other;TSPL");
            Environment.SetEnvironmentVariable("PRINTER_PORTS", "USB001@LPT1:@COM1:@");
            PrintLinkForm form = new PrintLinkForm();

            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal("P80", form.m_LinkModel.ToString());
            // The port comes from the '@'-separated list, kept exactly as written, colon included.
            Assert.Equal("LPT1:", form.m_LinkPort);
            // The choice page preselects the detected port under the system's name.
            ShowPrintForm choice = new ShowPrintForm("P80", form.m_LinkPort);
            choice.Show();
            Assert.Equal("LPT1:", Get<ComboBox>(choice, "SKCB_Port").SelectedItem);
            choice.Close();
        }

        [Fact]
        public void DetectionWithoutAPrinterCancelsAfterThreeSeconds()
        {
            DateTime start = DateTime.Now;

            // No PRINTER_* variables are set, so nothing is found.
            Assert.Equal(DialogResult.Cancel, new PrintLinkForm().ShowDialog());
            // The lower bound checks that the page waited about three seconds; the upper bound
            // catches a page that never gives up.
            Assert.InRange((DateTime.Now - start).TotalSeconds, 2.9, 10);
        }

        [Fact]
        public void ChoicePageListsPortsAndExtraDriversAndCollectsTheTickedOnes()
        {
            Environment.SetEnvironmentVariable("PRINTER_PORTS", "USB001@LPT1:@COM1:@");
            // Makes one extra driver count as connected; the tooltip check below expects the name
            // "客显驱动".
            Environment.SetEnvironmentVariable("PRINTER_LINKED", "VID_0483&PID_5720");
            ShowPrintForm form = new ShowPrintForm("P80", "USB001");
            form.Show();
            ComboBox ports = Get<ComboBox>(form, "SKCB_Port");
            CheckedListBox options = Get<CheckedListBox>(form, "LB_DocAndTool");

            // The ports were given as USB001, LPT1:, COM1: and are expected in sorted order.
            Assert.Equal(new[] { "COM1:", "LPT1:", "USB001" }, ports.Items.Cast<string>());
            Assert.Equal("USB001", ports.SelectedItem);
            // Items 0 and 4 are expected to be Indeterminate, and the three between them Checked.
            Assert.Equal(new[] { CheckState.Indeterminate, CheckState.Checked, CheckState.Checked, CheckState.Checked, CheckState.Indeterminate },
                Enumerable.Range(0, 5).Select(options.GetItemCheckState).ToArray());
            Assert.Equal("客显驱动", options.Items[4]);

            // Ticking item 4 and unticking item 0 leave both Indeterminate; only item 2 changes.
            options.SetItemChecked(4, true);
            options.SetItemChecked(0, false);
            options.SetItemChecked(2, false);
            Assert.Equal(CheckState.Indeterminate, options.GetItemCheckState(4));
            Assert.Equal(CheckState.Indeterminate, options.GetItemCheckState(0));
            // The tooltip is made from IDS_TipNoLink4, the item name and IDS_TipNoLink5.
            Assert.Equal(Settings.Default.IDS_TipNoLink4 + "客显驱动" + Settings.Default.IDS_TipNoLink5, Get<ToolTip>(form, "metroToolTip1").GetToolTip(options));

            ports.SelectedItem = "COM1:";
            Press(Get<Control>(form, "Pic_OK"));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("P80", form.m_SelPrint);
            Assert.Equal("COM1:", form.m_SelPort);
            // Only the still-ticked options are gathered, each followed by ';', the form
            // InstallPrint later splits.
            Assert.Equal(Settings.Default.IDS_Uninstall1 + ";" + Settings.Default.IDS_Doc + ";", form.m_SelDocAndTool);
            Assert.Equal(new ArrayList { "钱箱驱动" }, form.m_OtherDrvier);
        }

        [Fact]
        public void ChoicePageSaysWhenThePortsCannotBeListed()
        {
            // The message box that appears is answered OK.
            using (Dialogs dialogs = new Dialogs().Answer(DialogResult.OK))
            {
                // Empty model and port, with no PRINTER_PORTS set, lead to the message; the model
                // then defaults to P58.
                ShowPrintForm form = new ShowPrintForm("", "");
                form.Shown += delegate { form.Close(); };
                form.ShowDialog();
                Assert.True(dialogs.Done);
                Assert.Equal("P58", form.m_SelPrint);
            }
        }

        [Fact]
        public void InstallInfoIsOnlineOnlyForTheDetectedModelWithItsDefaultCommand()
        {
            // Each call passes the detected model, command and maker, then the XML, then the
            // chosen model and port.
            ReadyInstallForm ready = new ReadyInstallForm();
            PrintInfoXml xml = StartInstallForm.m_xml;

            // Chosen and detected model agree and the command is TSPL, so this is the only call
            // expected to be online.
            StuSetupInfo online = ready.GetInstallInfo("P80", "TSPL", "Maker", xml, "P80", "USB001");
            Assert.True(online.bOnlineSetup);
            Assert.Equal(new[] { "POS P80 Printer", "P80.gpd", "TSPL", "Maker", "USB001", "P80", "P80.inf", "LabelRes.dll" },
                new[] { online.InstallName, online.GPD, online.CMD, online.MFG, online.Port, online.Point, online.infName, online.InsFile.CoverFile });
            Assert.Equal("钱箱驱动", online.ConDriver[0].Name);

            // A different command is not online and takes ESC.gpd and PrintRes.dll.
            StuSetupInfo otherCmd = ready.GetInstallInfo("P80", "ESC", "Maker", xml, "P80", "USB001");
            Assert.False(otherCmd.bOnlineSetup);
            Assert.Equal(new[] { "ESC.gpd", "ESC", "PrintRes.dll" }, new[] { otherCmd.GPD, otherCmd.CMD, otherCmd.InsFile.CoverFile });

            // An empty command is not online but still gets the model's gpd and TSPL.
            StuSetupInfo noCmd = ready.GetInstallInfo("P80", "", "Maker", xml, "P80", "USB001");
            Assert.False(noCmd.bOnlineSetup);
            Assert.Equal(new[] { "P80.gpd", "TSPL" }, new[] { noCmd.GPD, noCmd.CMD });

            // Choosing another model ignores detection and falls back to IDS_DefMFG.
            StuSetupInfo otherModel = ready.GetInstallInfo("P80", "TSPL", "", xml, "P58", "LPT1:");
            Assert.False(otherModel.bOnlineSetup);
            Assert.Equal(new[] { "P58.gpd", "ESC", Settings.Default.IDS_DefMFG }, new[] { otherModel.GPD, otherModel.CMD, otherModel.MFG });
        }

        /// <summary>
        /// Builds the online P80 case and replaces its document list; ConDriver keeps only slot 1,
        /// between two nameless slots that Install skips.
        /// </summary>
        StuSetupInfo Setup(string docs)
        {
            StuSetupInfo info = new ReadyInstallForm().GetInstallInfo("P80", "TSPL", "Maker", StartInstallForm.m_xml, "P80", "USB001");
            info.CopyDocAndTool = docs;
            info.ConDriver = new[] { default(StuConfigInfo), info.ConDriver[1], default(StuConfigInfo) };
            return info;
        }

        [Fact]
        public void InstallAddsThePrinterThenDocsToolsAndExtraDriversAndRestartsTheService()
        {
            // The documents are given in this order and must be copied in this order.
            InstallPrint page = new InstallPrint(Setup("说明文档;Uninstall;"));

            Assert.Equal(DialogResult.OK, page.ShowDialog());
            Assert.Equal(0, page.m_iRet);
            string cwd = Environment.CurrentDirectory;
            // The expected order is printer, then each copy, then the extra driver, and the
            // service start last.
            Assert.Equal(new[]
            {
                "printer\tPOS P80 Printer\tmodel=P80\tport=USB001\tgpd=P80.gpd\tseries=Win8.1\\x64\tfolder=P80\tinf=P80.inf\tmfg=Maker"
                    + "\tx64=1\tnew=0\tonline=1\tdepend=PrintUI.dll;LabelRes.dll\tmustcopy=PrintUI.dll\tcover=LabelRes.dll",
                "copy\t说明文档\t" + cwd,
                "copy\tUninstall\t" + cwd,
                "driver\t" + cwd + "\\Display\\Display.inf",
                "start\tSpooler",
            }, SpoolerLines());
        }

        [Fact]
        public void FailedInstallShowsItsCodeOnTheErrorPageAndStillRestartsTheService()
        {
            // Makes the install return 7.
            Environment.SetEnvironmentVariable("PRINTER_INSTALL_ERROR", "7");
            ReadyInstallForm ready = new ReadyInstallForm();
            ready.m_stuSetInfo = Setup("说明文档;");
            ready.Show();
            MesError error = null;

            // Captures the error page and presses its OK, which also ends the program.
            using (Dialogs dialogs = new Dialogs().On<MesError>(e => { error = e; Press(Get<Control>(e, "Pic_OK")); }))
            {
                ready.StartInstall();
                Assert.True(dialogs.Done);
            }
            Assert.Equal(7, Get<int>(error, "m_iErrCode"));
            Assert.Equal(new[] { Settings.Default.IDS_TipInstallError1, Settings.Default.IDS_TipInstallError2 }, Get<string[]>(error, "m_Mess"));
            // Only the service start is recorded, since a failed install skips the copies and
            // drivers.
            Assert.Equal(new[] { "start\tSpooler" }, SpoolerLines());
            // Its OK ends the program: the hidden licence page is closed too.
            Assert.True(ready.IsDisposed);
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void APrinterInstalledOnceIsFoundAndNotInstalledAgain()
        {
            // The first install adds the printer, and the number of lines recorded so far is
            // noted.
            ReadyInstallForm ready = new ReadyInstallForm();
            ready.m_stuSetInfo = Setup("");
            new InstallPrint(ready.m_stuSetInfo).ShowDialog();
            int lines = SpoolerLines().Length;

            // From the licence page, which the install button hides.
            using (Dialogs dialogs = new Dialogs().On<ReadyInstallForm>(f => { f.Hide(); f.StartInstall(); }).Answer(DialogResult.Cancel))
            {
                // The second attempt should only show IDS_TIP, which is answered Cancel.
                ready.ShowDialog();
                Assert.Equal(new[] { Settings.Default.IDS_TIP }, dialogs.Messages);
            }
            // The line count is unchanged, so nothing was installed a second time.
            Assert.Equal(lines, SpoolerLines().Length);
            // Cancel, too, ends the program rather than leave it running with no window.
            Assert.True(ready.IsDisposed);
        }
    }
}
