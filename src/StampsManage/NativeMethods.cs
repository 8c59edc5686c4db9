/*
 * Declares P/Invoke entry points into two native libraries, each shipped as separate X86 and X64
 * DLLs, plus user32's GetForegroundWindow. Each native function is imported twice with matching
 * signatures, once per bitness, and the caller chooses the suffix that fits the process's pointer
 * size, since loading a DLL of the other bitness throws BadImageFormatException. The common SDK
 * opens and closes ports and reads printer identity strings. The install SDK runs installation,
 * checks for an installed printer or linked driver, installs a WDM driver from an inf, and stops
 * or starts services.
 */
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System;

namespace StampsManage
{
    /// <summary>
    /// Holds only static extern declarations and library-name constants with no state, so the
    /// choice between X86 and X64 members rests with callers; each DLL is loaded on the first call
    /// into it.
    /// </summary>
    public class NativeMethods
    {
        /// 调用API函数里要注意由于不同平台的差异所引入的复杂性
        /// Windows API has two "flavors", ANSI and Unicode. 
        /// In .NET 1.x, all DllImport definitions were ANSI by default, 
        /// meaning that every string parameter would get marshaled to an ANSI string on calls into Windows. 
        /// Starting from .NET 2.0, the default has been changed to Unicode. This is integrated to Managed C++ (APIs) 
        /// and used in the new C# Visual Studio 2005.
        /// 在.NET全面战略下，开始从.NET1.x向.NET2.0转换时,VS开发工具 中的C#、VC++等语言环境都默认调用 Windows Unicode API。

        /// CharSet.Auto: 运行环境根据当前所运行的平台 Windows NT或者Windows 9x/Me 自动编码
        /// CharSet.Unicode: Windows NT 专用
        /// CharSet.Ansi：Windows 9x/Me 专用

        public const string CommonSDK_X86 = "SD_Common_X86.dll";
        /// <summary>
        /// The DllImport attributes below take these constants as library names, so renaming a
        /// shipped DLL only means changing its constant.
        /// </summary>
        public const string CommonSDK_X64 = "SD_Common_X64.dll";
        public const string InstallSDK_X86 = "InstallDll_X86.dll";
        public const string InstallSDK_X64 = "InstallDll_X64.dll";

        #region 导入Windows API

        /// <summary>
        /// 返回当前活动的窗口进程
        /// </summary>
        /// <returns>返回窗口的handle </returns>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true,
        CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();

        #endregion

        #region X86平台
        /// <summary>
        /// With no CallingConvention given, the Winapi default applies, which is StdCall on
        /// Windows. PortNum is passed by reference so the native side can read and overwrite it.
        /// The returned IntPtr is the handle later passed to the GetPrintID and ClosePort imports
        /// of the same library.
        /// </summary>
        [DllImport(CommonSDK_X86, EntryPoint = "OpenPortEx")]
        public static extern IntPtr OpenPortEx_X86(int PortStyle, ref int PortNum, int Baudrate);

        /// <summary>
        /// Releases a handle obtained from OpenPortEx_X86 in the same DLL.
        /// </summary>
        [DllImport(CommonSDK_X86, EntryPoint = "ClosePort", CallingConvention = CallingConvention.StdCall)]
        public static extern void ClosePort_X86(IntPtr hPort);

        /// <summary>
        /// Native code fills the three StringBuilder buffers as UTF-16 text, so each must be
        /// created with enough Capacity before the call. This import declares Cdecl while the LPT
        /// one declares StdCall, and each must match its export. The bool result is marshaled as a
        /// 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(CommonSDK_X86, EntryPoint = "GetPrintID_USB", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetPrintID_USB_X86(IntPtr hPort, StringBuilder Model, StringBuilder Production, StringBuilder Simulation);

        [DllImport(CommonSDK_X86, EntryPoint = "GetPrintID_LPT", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern bool GetPrintID_LPT_X86(IntPtr hPort, StringBuilder Model, StringBuilder Production, StringBuilder Simulation);

        /// <summary>
        /// Writes the port list into the caller's StringBuilder, whose Capacity bounds how much the
        /// native side may write.
        /// </summary>
        [DllImport(CommonSDK_X86, EntryPoint = "EnumerateAllPort", CharSet = CharSet.Unicode,CallingConvention = CallingConvention.StdCall)]
        public static extern bool EnumerateAllPort_X86(StringBuilder lpPort);

        /// <summary>
        /// CharSet.Auto marshals every string as UTF-16 on NT-based Windows. OsX64, bNewModel and
        /// bOnlineSetup go across as 4-byte BOOLs by default, and the ConfigFile struct is passed
        /// by value, so its field layout must match the native declaration exactly.
        /// </summary>
        [DllImport(InstallSDK_X86, EntryPoint = "StartInstalled", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int StartInstalled_X86(IntPtr DlghWnd, string Seriver, string Model, string InstallName, string Port, string GPD, string PointMark, bool OsX64, DriverSetup.ConfigFile File, string infName, string MFG, bool bNewModel, bool bOnlineSetup);

        [DllImport(InstallSDK_X86, EntryPoint = "CopyToolAndDoc", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CopyToolAndDoc_X86(string FileName, string BootFolder);

        [DllImport(InstallSDK_X86, EntryPoint = "IsHavePrint", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool IsHavePrint_X86(string InstallName);

        [DllImport(InstallSDK_X86, EntryPoint = "DriverIsLink", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool DriverIsLink_X86(string VidPid);

        [DllImport(InstallSDK_X86, EntryPoint = "InstallWDMDriver", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool InstallWDMDriver_X86(string InfPath);

        /// <summary>
        /// The service pair takes a service name string and reports success as a bool.
        /// </summary>
        [DllImport(InstallSDK_X86, EntryPoint = "CloseSampleService", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool CloseSampleService_X86(string Service);

        [DllImport(InstallSDK_X86, EntryPoint = "StartSampleService", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartSampleService_X86(string Service);
        #endregion

        #region X64平台
        /// <summary>
        /// On x64 Windows there is a single native calling convention, so the Cdecl and StdCall
        /// settings in this block are ignored; the declarations otherwise mirror the X86 region one
        /// for one.
        /// </summary>
        [DllImport(CommonSDK_X64, EntryPoint = "OpenPortEx")]
        public static extern IntPtr OpenPortEx_X64(int PortStyle, ref int PortNum, int Baudrate);

        [DllImport(CommonSDK_X64, EntryPoint = "ClosePort", CallingConvention = CallingConvention.StdCall)]
        public static extern void ClosePort_X64(IntPtr hPort);

        [DllImport(CommonSDK_X64, EntryPoint = "GetPrintID_USB", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetPrintID_USB_X64(IntPtr hPort, StringBuilder Model, StringBuilder Production, StringBuilder Simulation);

        [DllImport(CommonSDK_X64, EntryPoint = "GetPrintID_LPT", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern bool GetPrintID_LPT_X64(IntPtr hPort, StringBuilder Model, StringBuilder Production, StringBuilder Simulation);

        [DllImport(CommonSDK_X64, EntryPoint = "EnumerateAllPort", CharSet = CharSet.Unicode,CallingConvention = CallingConvention.StdCall)]
        public static extern bool EnumerateAllPort_X64(StringBuilder lpPort);

        /// <summary>
        /// IntPtr is 8 bytes in a 64-bit process, so DlghWnd and the by-value ConfigFile must match
        /// the layout expected by the 64-bit native build.
        /// </summary>
        [DllImport(InstallSDK_X64, EntryPoint = "StartInstalled", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int StartInstalled_X64(IntPtr DlghWnd, string Seriver, string Model, string InstallName, string Port, string GPD, string PointMark, bool OsX64, DriverSetup.ConfigFile File, string infName, string MFG, bool bNewModel, bool bOnlineSetup);

        [DllImport(InstallSDK_X64, EntryPoint = "CopyToolAndDoc", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CopyToolAndDoc_X64(string FileName, string BootFolder);

        [DllImport(InstallSDK_X64, EntryPoint = "IsHavePrint", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool IsHavePrint_X64(string InstallName);

        [DllImport(InstallSDK_X64, EntryPoint = "DriverIsLink", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool DriverIsLink_X64(string VidPid);

        [DllImport(InstallSDK_X64, EntryPoint = "InstallWDMDriver", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool InstallWDMDriver_X64(string InfPath);

        [DllImport(InstallSDK_X64, EntryPoint = "CloseSampleService", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool CloseSampleService_X64(string Service);

        [DllImport(InstallSDK_X64, EntryPoint = "StartSampleService", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartSampleService_X64(string Service);
        #endregion

    }
}
