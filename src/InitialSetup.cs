using System;
using System.Runtime.InteropServices;

namespace DriverSetup
{
    /// <summary>
    /// 配置文件结构体
    /// </summary>
    public struct ConfigFile
    {
        [MarshalAs(UnmanagedType.LPTStr)]
        public string DependentFiles;//驱动依赖文件
        [MarshalAs(UnmanagedType.LPTStr)]
        public string MustCopy;//必须文件
        [MarshalAs(UnmanagedType.LPTStr)]
        public string CoverFile;//覆盖文件
        /// <summary>
        /// 清空联系表项值
        /// </summary>
        public void Clear()
        {
            DependentFiles = "";
            MustCopy = "";
            CoverFile = "";
        }
    }

    /// <summary>
    /// 配置应用程序路径
    /// </summary>
    public struct AppSetting
    {
        public string AppName;
        public string sWinXp;
        public string sWin7;
        public string sWin8_1;
        public string sX64;
        public string sX86;
    }

    /// <summary>
    /// 安装文件
    /// </summary>
    public struct InstallFile
    {
        [MarshalAs(UnmanagedType.LPTStr)]
        public string DependentFiles;//驱动依赖文件
        [MarshalAs(UnmanagedType.LPTStr)]
        public string MustCopy;//必须文件
        [MarshalAs(UnmanagedType.LPTStr)]
        public string CoverFile;//覆盖文件
        [MarshalAs(UnmanagedType.LPTStr)]
        public string CmdDefGPD;//安装命令 
        [MarshalAs(UnmanagedType.LPTStr)]
        public string CmdPrint;//安装命令 
    }

    /// <summary>
    /// 保存滚动条参数信息的结构体
    /// </summary>
    public struct SCROLLINFO
    {
        /// <summary>
        /// Field order and types must match the native SCROLLINFO layout, and cbSize must hold the
        /// marshaled size of this struct before a native call.
        /// </summary>
        public uint cbSize;     //结构体自身大小    
        public uint fMask;      //指示内容与检索信息  
        public int nMin;        //滚动范围的最小值， 
        /// <summary>
        /// For example, nMin 0 and nMax 99 give a range of 100 positions.
        /// </summary>
        public int nMax;        //滚动范围的最大值, 滚动范围的计算公式为：最大值 - 最小值 + 1
        public uint nPage;      //滚动块的大小
        public int nPos;        //滚动条块的当前位置
        public int nTrackPos;   //滚动条块的即时位置
    }

    /// <summary>
    /// 窗口外观滚动条枚举    
    /// </summary>
    internal enum ScrollBarDirection
    {
        /// <summary>
        /// These values match the Win32 SB_ constants passed to native calls, so they must not be
        /// renumbered.
        /// </summary>
        SB_HORZ = 0,
        SB_VERT = 1,
        SB_CTL = 2,
        SB_BOTH = 3,
    }

    /// <summary>
    /// 窗口客户区滚动条的枚举
    /// </summary>
    internal enum ScrollInfoMask  
    {
        SIF_RANGE = 0x0001,
        SIF_PAGE = 0x0002,
        SIF_POS = 0x0004,
        SIF_DISABLENOSCROLL = 0x0008,
        SIF_TRACKPOS = 0x0010,
        /// <summary>
        /// SIF_ALL equals 0x17 and leaves out SIF_DISABLENOSCROLL, which must be added separately.
        /// </summary>
        SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS,
    }  

    /// <summary>
    /// 驱动安装结构体
    /// </summary>
    public struct StuSetupInfo
    {
        public IntPtr hWnd;               //Driver  Setup Dialog Dialog Handle
        public string  SeriesName;      //Series Name
        public string  PrintModel;      //Print  Model
        public string  MFG;             //Print Maker
        public string  InstallName;     //Driver  Install Name
        public string  GPD;             //GPD File Name
        public string  Point;           //Printer Listening Protocol
        public string  Port;            //Printer Listening Port
        public string  CMD;             //Command Language
        public bool bOnlineSetup;       //是否联网安装
        public bool bNewModel;          //是否新机种
        public ConfigFile InsFile;      //配置文件结构体
        public string infName;         //驱动安装文件名称
        public StuConfigInfo[] ConDriver;       //所有复制驱动文件内容结构体
        public string CopyDocAndTool;          //DocAndTool是否安装：0 - 不安装 1-安装
    }
}
