namespace AntiTheftConfigurator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlwaysAware Alarm Service")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string ATServiceName {
            get {
                return ((string)(this["ATServiceName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public double SysTrayRefreshRate {
            get {
                return ((double)(this["SysTrayRefreshRate"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public bool ShowTestTab {
            get {
                return ((bool)(this["ShowTestTab"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public int BalloonTipTimeOut {
            get {
                return ((int)(this["BalloonTipTimeOut"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Icons\\Running.ico")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string IconPathRunning {
            get {
                return ((string)(this["IconPathRunning"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Icons\\Paused.ico")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string IconPathPaused {
            get {
                return ((string)(this["IconPathPaused"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Icons\\Stopped.ico")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string IconPathStopped {
            get {
                return ((string)(this["IconPathStopped"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.1.0.26")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string CurrentDriverVersion {
            get {
                return ((string)(this["CurrentDriverVersion"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlwaysAware.chm")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string ATHelpFile {
            get {
                return ((string)(this["ATHelpFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Icons\\NotCalibrated.ico")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string IconPathNotCalibrated {
            get {
                return ((string)(this["IconPathNotCalibrated"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.6.0.75")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string CurrentSoftwareVersion {
            get {
                return ((string)(this["CurrentSoftwareVersion"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.2.0.13")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string CurrentDriverW7Version {
            get {
                return ((string)(this["CurrentDriverW7Version"]));
            }
        }
    }
}
