/*
 * Checks that SetupDriver succeeds only when GENERICLIB/GenericLib.inf is in the working
 * directory, and that the runtime counts as installed only when MSI_PRODUCTS lists its product
 * code.
 */
using System;
using System.IO;
using Xunit;

namespace DriverSetup.Tests
{
    public class SetupUtilsTests : WizardTest
    {
        const string Runtime64 = "{323DAD84-0974-4D90-A1C1-E006C7FDBB7D}";

        [Fact]
        public void SetupDriverInstallsTheInfOnlyWhenItIsThere()
        {
            string cwd = Environment.CurrentDirectory;
            Environment.SetEnvironmentVariable("MSI_PRODUCTS", Runtime64);
            try
            {
                Environment.CurrentDirectory = Dir;
                Assert.False(SetupUtils.SetupDriver());

                Directory.CreateDirectory(Path.Combine(Dir, "GENERICLIB"));
                // An empty INF is enough, and only this successful call leaves a line in the
                // spooler file, as checked below.
                File.WriteAllText(Path.Combine(Dir, "GENERICLIB", "GenericLib.inf"), "");
                Assert.True(SetupUtils.SetupDriver());
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal(new[] { "driver\tGENERICLIB/GenericLib.inf" }, SpoolerLines());
        }

        [Fact]
        public void RuntimeCountsAsInstalledWhenMsiListsItsProductCode()
        {
            Assert.False(SetupUtils.QueryRuntimeInstalled());
            // The variable holds a semicolon-separated list, and a match on any entry counts.
            Environment.SetEnvironmentVariable("MSI_PRODUCTS", "{0};" + Runtime64);
            Assert.True(SetupUtils.QueryRuntimeInstalled());
        }
    }
}
