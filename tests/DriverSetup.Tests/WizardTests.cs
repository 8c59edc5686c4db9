/*
 * Runs the install wizard from ReadyInstallForm and answers each window in turn, with the detected
 * printer and ports given through environment variables. It then checks the printer line that the
 * spooler file records.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DriverSetup.Tests
{
    /// <summary>The licence page's install button, through to the finish page.</summary>
    public class WizardTests : WizardTest
    {
        /// <summary>
        /// The press on LB_Install returns only once the wizard has ended, so Done there means
        /// every queued window came up and was answered.
        /// </summary>
        static void Install(Dialogs dialogs)
        {
            ReadyInstallForm ready = new ReadyInstallForm();
            ready.Show();
            Get<CheckBox>(ready, "checkBox1").Checked = true;
            // These are queued after the caller's steps, so a test's own windows are answered
            // first.
            dialogs.On<ShowPrintForm>(f => Press(Get<Control>(f, "Pic_OK")))
                   .On<InstallFinish>(f => Press(Get<Control>(f, "LB_InstallFinish")));
            using (dialogs)
            {
                Press(Get<Label>(ready, "LB_Install"));
                Assert.True(dialogs.Done);
            }
        }

        [Fact]
        public void DetectedPrinterIsInstalledOnlineOnItsPort()
        {
            // Model, maker and command set come from the detected USB printer, and of the two
            // ports USB001 is the one used.
            Environment.SetEnvironmentVariable("PRINTER_USB", "P58;Maker;ESC");
            Environment.SetEnvironmentVariable("PRINTER_PORTS", "LPT1:@USB001@");

            Install(new Dialogs());

            string[] lines = SpoolerLines();
            Assert.StartsWith("printer\tPOS P58 Printer\tmodel=P58\tport=USB001\tgpd=P58.gpd\t", lines[0]);
            Assert.Contains("\tmfg=Maker\tx64=1\tnew=0\tonline=1\t", lines[0]);
            Assert.Equal("start\tSpooler", lines.Last());
        }

        [Fact]
        public void WithoutAPrinterItDetectsAgainThenTakesTheChoiceByHand()
        {
            Environment.SetEnvironmentVariable("PRINTER_PORTS", "USB001@LPT1:@");

            // With nothing detected, the no-printer window comes up a second time after trying
            // again. The manual path then keeps the print form's defaults, P58 on LPT1:, with
            // maker Generic and offline.
            Install(new Dialogs()
                .On<ShowNoLinkForm>(f => Press(Get<Control>(f, "Pic_Again")))
                .On<ShowNoLinkForm>(f => Press(Get<Control>(f, "Pic_Manual"))));

            string[] lines = SpoolerLines();
            Assert.StartsWith("printer\tPOS P58 Printer\tmodel=P58\tport=LPT1:\tgpd=P58.gpd\t", lines[0]);
            Assert.Contains("\tmfg=Generic\tx64=1\tnew=0\tonline=0\t", lines[0]);
        }
    }
}
