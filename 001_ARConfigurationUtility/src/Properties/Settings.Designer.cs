using System.Configuration;

namespace ARConfigurationUtility.Properties {
    /// <summary>
    ///   The program's user settings. The defaults here match the app.config beside the program;
    ///   Save() keeps the user's values in the user's own settings file.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool AllowConfigMouse {
            get { return ((bool)(this["AllowConfigMouse"])); }
            set { this["AllowConfigMouse"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("9600")]
        public int BaudRate {
            get { return ((int)(this["BaudRate"])); }
            set { this["BaudRate"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int CmdDockStyle {
            get { return ((int)(this["CmdDockStyle"])); }
            set { this["CmdDockStyle"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("3")]
        public int Comm_Mode {
            get { return ((int)(this["Comm_Mode"])); }
            set { this["Comm_Mode"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("/dev/ttyS0")]
        public string COMMPort {
            get { return ((string)(this["COMMPort"])); }
            set { this["COMMPort"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool DiagnosticView {
            get { return ((bool)(this["DiagnosticView"])); }
            set { this["DiagnosticView"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("10")]
        public int EnumDelay {
            get { return ((int)(this["EnumDelay"])); }
            set { this["EnumDelay"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("20")]
        public int Enumdetectdelay {
            get { return ((int)(this["Enumdetectdelay"])); }
            set { this["Enumdetectdelay"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("5")]
        public int EnumIterations {
            get { return ((int)(this["EnumIterations"])); }
            set { this["EnumIterations"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public byte Enumtype {
            get { return ((byte)(this["Enumtype"])); }
            set { this["Enumtype"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("50")]
        public int EnumWait {
            get { return ((int)(this["EnumWait"])); }
            set { this["EnumWait"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool FourPtCalInterpret {
            get { return ((bool)(this["FourPtCalInterpret"])); }
            set { this["FourPtCalInterpret"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public int HelpDockStyle {
            get { return ((int)(this["HelpDockStyle"])); }
            set { this["HelpDockStyle"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("400")]
        public int HelpFileWidth {
            get { return ((int)(this["HelpFileWidth"])); }
            set { this["HelpFileWidth"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public int Last_PKSA_Comm_Mode {
            get { return ((int)(this["Last_PKSA_Comm_Mode"])); }
            set { this["Last_PKSA_Comm_Mode"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("9")]
        public int NumCalPoints {
            get { return ((int)(this["NumCalPoints"])); }
            set { this["NumCalPoints"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        public int NumWires {
            get { return ((int)(this["NumWires"])); }
            set { this["NumWires"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int PenMode {
            get { return ((int)(this["PenMode"])); }
            set { this["PenMode"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("10")]
        public int ReportRateBufferSize {
            get { return ((int)(this["ReportRateBufferSize"])); }
            set { this["ReportRateBufferSize"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool RibGrp1100Exp {
            get { return ((bool)(this["RibGrp1100Exp"])); }
            set { this["RibGrp1100Exp"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool RibGrpCalExp {
            get { return ((bool)(this["RibGrpCalExp"])); }
            set { this["RibGrpCalExp"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool RibGrpFilterExp {
            get { return ((bool)(this["RibGrpFilterExp"])); }
            set { this["RibGrpFilterExp"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool RibGrpPenExp {
            get { return ((bool)(this["RibGrpPenExp"])); }
            set { this["RibGrpPenExp"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool RibGrpThreshExp {
            get { return ((bool)(this["RibGrpThreshExp"])); }
            set { this["RibGrpThreshExp"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool RibGrpToolsExp {
            get { return ((bool)(this["RibGrpToolsExp"])); }
            set { this["RibGrpToolsExp"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool Show_Wizard {
            get { return ((bool)(this["Show_Wizard"])); }
            set { this["Show_Wizard"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ShowBeginScreen {
            get { return ((bool)(this["ShowBeginScreen"])); }
            set { this["ShowBeginScreen"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool StartOnSecondaryMonitor {
            get { return ((bool)(this["StartOnSecondaryMonitor"])); }
            set { this["StartOnSecondaryMonitor"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int StartupMonitorIndex {
            get { return ((int)(this["StartupMonitorIndex"])); }
            set { this["StartupMonitorIndex"] = value; }
        }
        
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool UseLastComPort {
            get { return ((bool)(this["UseLastComPort"])); }
            set { this["UseLastComPort"] = value; }
        }
    }
}
