/*
 * Declares the native Windows calls the setup code uses: an MSI product-state query and two Newdev
 * driver installers. The Vista-and-later path uses one installer and older systems use the other.
 * Both driver calls set the last Win32 error on failure.
 */
using System;
using System.Runtime.InteropServices;

namespace DriverSetup
{
    class PInvoke
    {
        /// <summary>
        /// SetupUtils treats only this product state as "runtime installed". Any other value
        /// returned by MsiQueryProductStateW counts as missing and triggers the runtime installer.
        /// </summary>
        public const int INSTALLSTATE_DEFAULT = 5;
        /// <summary>
        /// https://learn.microsoft.com/en-us/windows/win32/api/msi/nf-msi-msiqueryproductstatew
        /// </summary>
        [DllImportAttribute("Msi.dll", EntryPoint = "MsiQueryProductStateW", CharSet = CharSet.Unicode)]
        public static extern int MsiQueryProductStateW(string szProduct);
        /// <summary>
        /// https://learn.microsoft.com/en-us/windows-hardware/drivers/install/nf-newdev-diinstalldriverw
        /// </summary>
        [DllImport("Newdev.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool DiInstallDriverW(IntPtr hwndParent, string fullInfPath, uint Flags, IntPtr NeedReboot);
        /// <summary>
        /// https://learn.microsoft.com/en-us/windows/win32/api/newdev/nf-newdev-updatedriverforplugandplaydevicesw
        /// </summary>
        [DllImport("Newdev.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool UpdateDriverForPlugAndPlayDevicesW(IntPtr hwndParent, string HardwareId, string FullInfPath, uint InstallFlags, IntPtr RebootRequired);
    }
}
