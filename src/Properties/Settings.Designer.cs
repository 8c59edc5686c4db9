namespace DriverSetup.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GENERICLIB\\GenericLib.inf")]
        public string INF_PATH {
            get {
                return ((string)(this["INF_PATH"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("USB\\VID_8888&PID_0002")]
        public string DEVICE_STRING {
            get {
                return ((string)(this["DEVICE_STRING"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GenericLib_x64")]
        public string DEVICE_NAME {
            get {
                return ((string)(this["DEVICE_NAME"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("微软雅黑")]
        public string IDS_FontName {
            get {
                return ((string)(this["IDS_FontName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("版本：")]
        public string IDS_Version {
            get {
                return ((string)(this["IDS_Version"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("欢迎使用打印机驱动安装程序")]
        public string IDS_TipStartUI {
            get {
                return ((string)(this["IDS_TipStartUI"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("本程序将引导您完成打印机驱动的安装，请点击下方按钮开始。")]
        public string IDS_TipStartUI1 {
            get {
                return ((string)(this["IDS_TipStartUI1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("配置文件PrintInfo.xml丢失或损坏，请重新获取安装程序。")]
        public string IDS_TipSolve1 {
            get {
                return ((string)(this["IDS_TipSolve1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Spooler")]
        public string IDS_Server {
            get {
                return ((string)(this["IDS_Server"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("软件使用许可协议")]
        public string IDS_TipLicenseAge {
            get {
                return ((string)(this["IDS_TipLicenseAge"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("请仔细阅读以下协议内容")]
        public string IDS_TipPleaseRed {
            get {
                return ((string)(this["IDS_TipPleaseRed"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("联系我们")]
        public string IDS_TipCallMe {
            get {
                return ((string)(this["IDS_TipCallMe"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("扫描二维码关注微信公众号")]
        public string IDS_TipWeChar {
            get {
                return ((string)(this["IDS_TipWeChar"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("服务热线：")]
        public string IDS_TipServiceHot {
            get {
                return ((string)(this["IDS_TipServiceHot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400-000-0000")]
        public string IDS_Tip400 {
            get {
                return ((string)(this["IDS_Tip400"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("License.txt")]
        public string IDS_APPExplanation {
            get {
                return ((string)(this["IDS_APPExplanation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("请先勾选同意《软件使用许可协议》")]
        public string IDS_TipTool {
            get {
                return ((string)(this["IDS_TipTool"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("POS ")]
        public string IDS_InstallNameTitle {
            get {
                return ((string)(this["IDS_InstallNameTitle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Generic")]
        public string IDS_DefMFG {
            get {
                return ((string)(this["IDS_DefMFG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("打印机“")]
        public string IDS_TipHavePrint {
            get {
                return ((string)(this["IDS_TipHavePrint"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("”已安装，是否卸载？")]
        public string IDS_TipHavePrint1 {
            get {
                return ((string)(this["IDS_TipHavePrint1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("提示")]
        public string IDS_TIP {
            get {
                return ((string)(this["IDS_TIP"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("驱动安装失败。")]
        public string IDS_TipInstallError1 {
            get {
                return ((string)(this["IDS_TipInstallError1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("请检查打印机连接后重新安装。")]
        public string IDS_TipInstallError2 {
            get {
                return ((string)(this["IDS_TipInstallError2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Uninstall.exe")]
        public string IDS_UnExePath {
            get {
                return ((string)(this["IDS_UnExePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("正在检测打印机，请稍候…")]
        public string IDS_TipCheckIngPrinter {
            get {
                return ((string)(this["IDS_TipCheckIngPrinter"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("未检测到打印机！")]
        public string IDS_TipNoLink1 {
            get {
                return ((string)(this["IDS_TipNoLink1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1. 请确认打印机电源已打开；")]
        public string IDS_TipNoLink2 {
            get {
                return ((string)(this["IDS_TipNoLink2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2. 请确认数据线已连接好。")]
        public string IDS_TipNoLink3 {
            get {
                return ((string)(this["IDS_TipNoLink3"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("打印机型号：")]
        public string IDS_TipModel {
            get {
                return ((string)(this["IDS_TipModel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("打印机端口：")]
        public string IDS_TipPort {
            get {
                return ((string)(this["IDS_TipPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("更多选项：")]
        public string IDS_TipAnyMore {
            get {
                return ((string)(this["IDS_TipAnyMore"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("说明文档")]
        public string IDS_Doc {
            get {
                return ((string)(this["IDS_Doc"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("工具软件")]
        public string IDS_Tool {
            get {
                return ((string)(this["IDS_Tool"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("卸载程序")]
        public string IDS_Uninstall {
            get {
                return ((string)(this["IDS_Uninstall"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Uninstall")]
        public string IDS_Uninstall1 {
            get {
                return ((string)(this["IDS_Uninstall1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("获取打印机端口失败！")]
        public string IDS_Error2 {
            get {
                return ((string)(this["IDS_Error2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("未检测到“")]
        public string IDS_TipNoLink4 {
            get {
                return ((string)(this["IDS_TipNoLink4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("”的设备，不能选择。")]
        public string IDS_TipNoLink5 {
            get {
                return ((string)(this["IDS_TipNoLink5"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("正在安装驱动，请稍候…")]
        public string IDS_TipInstalling {
            get {
                return ((string)(this["IDS_TipInstalling"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("错误代码：")]
        public string IDS_TipErrorCode {
            get {
                return ((string)(this["IDS_TipErrorCode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("需要重新启动计算机才能完成安装，是否立即重启？")]
        public string IDS_TipRootPC {
            get {
                return ((string)(this["IDS_TipRootPC"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\PrintInfo.xml")]
        public string IDS_XmlPath {
            get {
                return ((string)(this["IDS_XmlPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PrintDrivers")]
        public string IDS_XmlRoot {
            get {
                return ((string)(this["IDS_XmlRoot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Model")]
        public string IDS_XmlModel {
            get {
                return ((string)(this["IDS_XmlModel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DefGpd")]
        public string IDS_XmlDefGpd {
            get {
                return ((string)(this["IDS_XmlDefGpd"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DefFolder")]
        public string IDS_XmlDefFolder {
            get {
                return ((string)(this["IDS_XmlDefFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InfName")]
        public string IDS_XmlInfName {
            get {
                return ((string)(this["IDS_XmlInfName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DefCmd")]
        public string IDS_XmlDefCmd {
            get {
                return ((string)(this["IDS_XmlDefCmd"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InstallName")]
        public string IDS_XmlInstallName {
            get {
                return ((string)(this["IDS_XmlInstallName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Config")]
        public string IDS_XmlConfig {
            get {
                return ((string)(this["IDS_XmlConfig"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conInf")]
        public string IDS_XmlconInf {
            get {
                return ((string)(this["IDS_XmlconInf"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Folder")]
        public string IDS_XmlFolder {
            get {
                return ((string)(this["IDS_XmlFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("VidPid")]
        public string IDS_XmlVidPid {
            get {
                return ((string)(this["IDS_XmlVidPid"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Name")]
        public string IDS_XmlName {
            get {
                return ((string)(this["IDS_XmlName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConfigFile")]
        public string IDS_XmlConfigFile {
            get {
                return ((string)(this["IDS_XmlConfigFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CMD")]
        public string IDS_XmlCMD {
            get {
                return ((string)(this["IDS_XmlCMD"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DependentFiles")]
        public string IDS_XmlDependentFiles {
            get {
                return ((string)(this["IDS_XmlDependentFiles"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CoverFile")]
        public string IDS_XmlCoverFile {
            get {
                return ((string)(this["IDS_XmlCoverFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MustCopy")]
        public string IDS_XmlMustCopy {
            get {
                return ((string)(this["IDS_XmlMustCopy"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CmdDefGPD")]
        public string IDS_XmlCMDDefGPD {
            get {
                return ((string)(this["IDS_XmlCMDDefGPD"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CmdPrint")]
        public string IDS_XmlCmdprint {
            get {
                return ((string)(this["IDS_XmlCmdprint"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Setting")]
        public string IDS_XmlSetting {
            get {
                return ((string)(this["IDS_XmlSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AppName")]
        public string IDS_XmlAPP {
            get {
                return ((string)(this["IDS_XmlAPP"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WinXp")]
        public string IDS_XmlWinXp {
            get {
                return ((string)(this["IDS_XmlWinXp"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Win7")]
        public string IDS_XmlWin7 {
            get {
                return ((string)(this["IDS_XmlWin7"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Win8_1")]
        public string IDS_XmlWin8_1 {
            get {
                return ((string)(this["IDS_XmlWin8_1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("X64")]
        public string IDS_XmlX64 {
            get {
                return ((string)(this["IDS_XmlX64"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("X86")]
        public string IDS_XmlX86 {
            get {
                return ((string)(this["IDS_XmlX86"]));
            }
        }
    }
}
