/*
 * Checks the wizard's single pages: the start page, the error page's drawing, the frame's
 * minimise, drag and close buttons, the licence page and its scroll bar, the no-printer page and
 * the finish page. Pages are built directly, and modal ones are answered through Dialogs. Effects
 * are read through Get, drawn pixels and SpoolerLines. Tests that replace StartInstallForm.m_xml
 * or the current directory put them back afterwards, so later tests see the shipped settings.
 */
using System;
using System.Drawing;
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
    public class PageTests : WizardTest
    {
        [Fact]
        public void StartPageShowsAppNameAndVersionAndStopsTheService()
        {
            // As at the program's start, PrintInfo.xml is loaded into empty lists.
            StartInstallForm.m_xml = new PrintInfoXml();
            StartInstallForm form = new StartInstallForm();

            Assert.Equal("打印机驱动安装程序", form.Text);
            Assert.Equal(Settings.Default.IDS_Version + "1.0.0", Get<string>(form, "m_Version"));
            // The stop is waited for because it arrives after the constructor has returned.
            WaitFor(() => SpoolerLines().Contains("stop\tSpooler"));
        }

        [Fact]
        public void StartPageWithBrokenXmlShowsTheErrorPageWhoseOkEndsTheProgram()
        {
            string cwd = Environment.CurrentDirectory;
            // Both values are saved so the finally block can put them back for later tests.
            PrintInfoXml shipped = StartInstallForm.m_xml;
            MesError shown = null;
            // A page already open is closed with the error page when the program ends.
            FormTemplate open = new FormTemplate();
            open.Show();
            try
            {
                Environment.CurrentDirectory = Dir;
                // An unclosed root element makes the XML load fail.
                File.WriteAllText(Path.Combine(Dir, "PrintInfo.xml"), "<PrintInfo>");
                StartInstallForm.m_xml = new PrintInfoXml();
                using (new Dialogs().On<MesError>(e => { shown = e; Press(Get<Control>(e, "Pic_OK")); }))
                {
                    // The title stays the designer's "InstallPrint" because no app name could be
                    // read.
                    Assert.Equal("InstallPrint", new StartInstallForm().Text);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                StartInstallForm.m_xml = shipped;
            }
            // Error 1 comes with the single IDS_TipSolve1 line.
            Assert.Equal(1, Get<int>(shown, "m_iErrCode"));
            Assert.Equal(new[] { Settings.Default.IDS_TipSolve1 }, Get<string[]>(shown, "m_Mess"));
            Assert.Equal(DialogResult.OK, shown.DialogResult);
            Assert.True(open.IsDisposed);
            Assert.Empty(Application.OpenForms);
            // The start page went on after the error page.
            WaitFor(() => SpoolerLines().Contains("stop\tSpooler"));
        }

        [Fact]
        public void ErrorPageDrawsTheCodeAndEachLine()
        {
            // Renders a MesError into a bitmap without showing it.
            Func<string[], Bitmap> draw = mess =>
            {
                MesError page = new MesError(7, mess);
                Bitmap bmp = new Bitmap(page.Width, page.Height);
                page.DrawToBitmap(bmp, new Rectangle(Point.Empty, page.Size));
                return bmp;
            };
            // Looks for any dark pixel (brightness below 0.3) in a 200 × 20 area starting at x 74
            // and row y.
            Func<Bitmap, int, bool> inked = (bmp, y) =>
                Enumerable.Range(74, 200).Any(x => Enumerable.Range(y, 20).Any(yy => bmp.GetPixel(x, yy).GetBrightness() < 0.3));

            Bitmap none = draw(new string[0]);
            Bitmap two = draw(new[] { "one", "two" });

            // Row 122 holds the code drawn at y 120; rows 192 and 222 hold the messages drawn at
            // 190 and 220.
            Assert.True(inked(none, 122));
            Assert.False(inked(none, 192) || inked(none, 222));
            Assert.True(inked(two, 192) && inked(two, 222));
        }

        [Fact]
        public void FrameMinimisesAndClosesOnlyAfterConfirmation()
        {
            // Xvfb has no window manager to minimise a shown window, so this is pressed before Show.
            FormTemplate form = new FormTemplate();
            Press(Get<Control>(form, "Pic_Min"));
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            form.WindowState = FormWindowState.Normal;
            form.Show();

            Mouse(form, "Down", 100, 20);
            Mouse(form, "Move", 100, 20);
            // The form moves so the point grabbed at (100, 20) stays under the cursor.
            Assert.Equal(Control.MousePosition - new Size(100, 20), form.Location);
            Mouse(form, "Up");
            form.Hide();

            using (Dialogs dialogs = new Dialogs())
            {
                // The first close is answered Cancel and the form stays open; the second is
                // answered OK and it closes.
                dialogs.On<FormTemplate>(f => Press(Get<Control>(f, "Pic_Close"))).Answer(DialogResult.Cancel)
                       .On<FormTemplate>(f => Press(Get<Control>(f, "Pic_Close"))).Answer(DialogResult.OK);
                form.ShowDialog();
                Assert.True(dialogs.Done);
                Assert.Equal(new[] { "提示", "提示" }, dialogs.Messages);
            }
        }

        [Fact]
        public void LicencePageListsTheLicenceAndRefusesToInstallUntilTicked()
        {
            ReadyInstallForm form = new ReadyInstallForm();
            form.Show();
            // Refresh and DoEvents let the paint run that sets the scroll bar's Maximum.
            form.Refresh();
            Application.DoEvents();

            ListBox list = Get<ListBox>(form, "listBox1");
            // Blank lines of the licence file are left out of the list.
            Assert.Equal(File.ReadAllLines(Settings.Default.IDS_APPExplanation).Where(l => l != ""), list.Items.Cast<string>());
            Assert.Equal(list.Items.Count, Get<CustomScrollbar>(form, "customScrollbar1").Maximum);

            Label install = Get<Label>(form, "LB_Install");
            // Pressing install without ticking shows IDS_TipTool, and the page stays open.
            Press(install);
            Assert.Equal(Settings.Default.IDS_TipTool, Get<ToolTip>(form, "toolTip1").GetToolTip(install));
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void LicenceScrollBarMovesTheListsScrollPosition()
        {
            ReadyInstallForm form = new ReadyInstallForm();
            form.Show();
            CustomScrollbar bar = Get<CustomScrollbar>(form, "customScrollbar1");

            // Two presses 5 px above the bottom edge, each one step down, leave the list at
            // position 2.
            Press(bar, 5, bar.Height - 5);
            Press(bar, 5, bar.Height - 5);

            Assert.Equal(2, form.tvImageListScrollInfo.nPos);
            form.Close();
        }

        [Fact]
        public void NoPrinterPageAnswersDetectAgainOrChooseByHand()
        {
            using (new Dialogs().On<ShowNoLinkForm>(f => Press(Get<Control>(f, "Pic_Again"))))
                Assert.Equal(DialogResult.OK, new ShowNoLinkForm().ShowDialog());
            using (new Dialogs().On<ShowNoLinkForm>(f => Press(Get<Control>(f, "Pic_Manual"))))
                Assert.Equal(DialogResult.Cancel, new ShowNoLinkForm().ShowDialog());
        }

        [Fact]
        public void FinishPageOffersARestartOnlyWithANamedExtraDriver()
        {
            // Five nameless slots; only slot 1 is given a name.
            StuSetupInfo info = default(StuSetupInfo);
            info.ConDriver = new StuConfigInfo[5];
            InstallPrint.g_iSys = (int)CurSystem.WINDOWS_7;
            info.ConDriver[1].Name = "钱箱驱动";
            Func<DialogResult, string[]> finish = answer =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // A restart offer, if one comes, is given the answer and its caption kept.
                    dialogs.On<InstallFinish>(f => Press(Get<Control>(f, "LB_InstallFinish"))).Answer(answer);
                    InstallFinish page = new InstallFinish(info);
                    page.ShowDialog();
                    Assert.True(page.IsDisposed);
                    return dialogs.Messages.ToArray();
                }
            };

            // On Windows 7 no restart is offered.
            Assert.Empty(finish(DialogResult.OK));
            InstallPrint.g_iSys = (int)CurSystem.WINDOWS_OTHER;
            Assert.Equal(new[] { Settings.Default.IDS_TIP }, finish(DialogResult.Cancel));
            // Refusing the restart records nothing.
            Assert.Empty(SpoolerLines());
            Assert.Equal(new[] { Settings.Default.IDS_TIP }, finish(DialogResult.OK));
            WaitFor(() => SpoolerLines().Length > 0);
            // Accepting it records a single restart line.
            Assert.Equal(new[] { "restart\t-r -f -t 3" }, SpoolerLines());
            info.ConDriver[1].Name = null;
            // With no named extra driver the offer disappears again.
            Assert.Empty(finish(DialogResult.OK));
        }
    }
}
