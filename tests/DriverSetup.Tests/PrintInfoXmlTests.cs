/*
 * Checks how PrintInfoXml reads the model list, the per-command-set files and the app settings
 * from the XML in the working directory, and that a missing or truncated file makes the readers
 * return false.
 */
using System;
using System.IO;
using Xunit;

namespace DriverSetup.Tests
{
    public class PrintInfoXmlTests : WizardTest
    {
        /// <summary>
        /// Runs all three readers and fails the test as soon as one returns false, since &amp;&amp;
        /// stops at the first false.
        /// </summary>
        static PrintInfoXml Load()
        {
            PrintInfoXml xml = new PrintInfoXml();
            Assert.True(xml.GetAllPrintInfo() && xml.GetConfigFile() && xml.GetSetting());
            return xml;
        }

        [Fact]
        public void ShippedXmlGivesModelsCommandSetsAndSettings()
        {
            PrintInfoXml xml = Load();

            Assert.Equal(new[] { "P58", "P80" }, xml.m_list.Keys);
            StuPrintInfo p80 = xml.m_list["P80"];
            Assert.Equal("TSPL", p80.DefCmd);
            // ConDriver has three slots here, and the third has no Name.
            Assert.Equal(new[] { "钱箱驱动", "客显驱动", null }, Array.ConvertAll(p80.ConDriver, c => c.Name));
            Assert.Equal("Display.inf", p80.ConDriver[1].conInf);
            Assert.Equal("VID_0483&PID_5740", p80.ConDriver[1].vidpid);

            Assert.Equal("TSPL.gpd", xml.m_listFile["TSPL"].CmdDefGPD);
            Assert.Equal("P58", xml.m_listFile["ESC"].CmdPrint);
            Assert.Equal("打印机驱动安装程序", xml.m_AppSet.AppName);
            Assert.Equal("Win8.1", xml.m_AppSet.sWin8_1);
        }

        [Fact]
        public void BrokenOrMissingXmlLoadsNothing()
        {
            string cwd = Environment.CurrentDirectory;
            try
            {
                // The readers look in the working directory, so pointing it at the empty temp
                // folder makes every file missing.
                Environment.CurrentDirectory = Dir;
                PrintInfoXml missing = new PrintInfoXml();
                Assert.False(missing.GetAllPrintInfo() || missing.GetConfigFile() || missing.GetSetting());

                File.WriteAllText(Path.Combine(Dir, "PrintInfo.xml"), "<PrintInfo><PrintDrivers>");
                PrintInfoXml broken = new PrintInfoXml();
                Assert.False(broken.GetAllPrintInfo());
                Assert.Empty(broken.m_list);
            }
            finally
            {
                // Restored even on failure, because Load and later tests read the files from the
                // original directory.
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void GetPrintInfoFindsAModelOrGivesAnEmptyOne()
        {
            PrintInfoXml xml = Load();

            Assert.Equal("P80.gpd", xml.GetPrintInfo("P80").DefGpd);
            // Lookup is case-sensitive, and an unknown key gives an empty entry with null fields
            // rather than an exception.
            Assert.Null(xml.GetPrintInfo("p80").DefGpd);
            Assert.Null(xml.GetPrintInfo("X1").ConDriver);
        }
    }
}
