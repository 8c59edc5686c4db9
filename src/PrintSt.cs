/*
 * Holds printer driver setup data: a default GPD path, driver folder, inf name, mapping command
 * and install name, plus an array of per-driver entries, each with a folder, matching inf, vidpid
 * and name.
 */
namespace DriverSetup
{
    public struct StuPrintInfo
    {
        /// <summary>
        /// 默认GPD路径
        /// </summary>
        public string DefGpd;
        /// <summary>
        /// 默认驱动文件夹
        /// </summary>
        public string DefFolder;
        /// <summary>
        /// 默认inf
        /// </summary>
        public string InfName;
        /// <summary>
        /// 默认映射指令
        /// </summary>
        public string DefCmd;
        /// <summary>
        /// 配置驱动相关信息
        /// </summary>
        public StuConfigInfo[] ConDriver;
        /// <summary>
        /// 安装时名称
        /// </summary>
        public string InstallName;

        /// <summary>
        /// Sizes ConDriver to Onit entries whose strings start as null, and sets every string field
        /// here to empty; a negative Onit throws.
        /// </summary>
        public StuPrintInfo(int Onit)
        {
            ConDriver = new StuConfigInfo[Onit];
            DefGpd = "";
            DefFolder = "";
            InfName = "";
            DefCmd = "";
            InstallName = "";
        }
    }

    public struct StuConfigInfo
    {
        public string Folder;
        public string conInf;//匹配的inf文件
        public string vidpid;
        public string Name;
        public void Clear()
        {
            Folder = ""; conInf = ""; vidpid = ""; Name = "";
        }

    }
}
