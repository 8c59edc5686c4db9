using System;
using System.Runtime.InteropServices;

namespace DriverSetup
{
    /// <summary>
    /// user32 calls that let the custom scroll bar drive the list box's own scroll bar.
    /// </summary>
    public class Win32API
    {
        [DllImport("user32.dll")]
        public static extern int GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi, bool fRedraw);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// low in the low word and high in the high word, as the Windows MAKELONG macro.
        /// </summary>
        public static int MakeLong(short low, short high)
        {
            return (int)((ushort)low | ((uint)(ushort)high << 16));
        }
    }
}
