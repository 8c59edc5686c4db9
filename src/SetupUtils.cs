/*
 * Installs the device driver from the INF path in settings, first making sure a Visual C++ runtime
 * matching the process bitness is present. SetupDriver picks the x64 or 32-bit runtime installer
 * and INF path. If the MSI query reports the product missing, it runs that installer and waits for
 * it to finish. It then calls one of two Newdev APIs, chosen by the OS major version.
 */
using System;
using System.Diagnostics;

namespace DriverSetup
{
    public static class SetupUtils
    {
        private const string PRODUCT_CODE_64 = "{323DAD84-0974-4D90-A1C1-E006C7FDBB7D}";
        private const string PRODUCT_CODE_32 = "{462F63A8-6347-4894-A1B3-DBFE3A4C981D}";

        private static bool Is64bit
        {
            // Reflects the process pointer size, not the OS, so a 32-bit process on 64-bit Windows
            // gets false here.
            get { return IntPtr.Size != 4; }
        }

        public static bool QueryRuntimeInstalled()
        {
            return PInvoke.INSTALLSTATE_DEFAULT == PInvoke.MsiQueryProductStateW(Is64bit ? PRODUCT_CODE_64 : PRODUCT_CODE_32);
        }

        public static bool IsRunAsAdmin()
        {
            var id = System.Security.Principal.WindowsIdentity.GetCurrent();
            var p = new System.Security.Principal.WindowsPrincipal(id);
            return p.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        public static void RunProgram(string cmd, string arguments = null, bool wait = false)
        {
            Process process = new Process
            {
                StartInfo = new ProcessStartInfo(cmd, arguments)
            };
            process.Start();

            // The HasExited check skips waiting on a process that already ended. Without wait, the
            // child keeps running after Dispose.
            if (wait && !process.HasExited)
                process.WaitForExit();
            process.Dispose();
        }

        public static bool SetupDriver()
        {
            bool setupDriver = false;

            string runtimeInstaller = "vc_redist.x64.exe";
            string infPath = Properties.Settings.Default.INF_PATH;

            if (!Is64bit)
            {
                // For example, vc_redist.x64.exe becomes vc_redist.x86.exe, while the INF path
                // changes only if it contains x64.
                runtimeInstaller = runtimeInstaller.Replace("x64", "x86");
                infPath = infPath.Replace("x64", "i386");
            }

            // Verify VC2015 runtime is installed
            if (!QueryRuntimeInstalled())
            {
                // Launch failures, such as a missing installer file, are swallowed, so the driver
                // install below still runs.
                try
                {
                    RunProgram(runtimeInstaller, null, true);
                }
                catch
                {
                }
            }

            // Windows Vista and higher
            if (Environment.OSVersion.Version.Major >= 6)
            {
                setupDriver =
                    PInvoke.DiInstallDriverW(IntPtr.Zero, infPath, 0, IntPtr.Zero);
            }
            // Backward compatibility for Windows XP
            else
            {
                setupDriver =
                    PInvoke.UpdateDriverForPlugAndPlayDevicesW(IntPtr.Zero, Properties.Settings.Default.DEVICE_STRING, infPath, 1, IntPtr.Zero);
            }

            // The result comes straight from the Newdev call; false means the driver install
            // failed.
            return setupDriver;
        }
    }
}
