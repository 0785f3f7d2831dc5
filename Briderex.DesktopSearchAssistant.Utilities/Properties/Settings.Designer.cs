namespace Briderex.DesktopSearchAssistant.Utilities.Properties {
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.Desktop.Search.Assistant")]
        public string EventLogSource {
            get {
                return ((string)(this["EventLogSource"]));
            }
            set {
                this["EventLogSource"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.Log")]
        public string EventLogName {
            get {
                return ((string)(this["EventLogName"]));
            }
            set {
                this["EventLogName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Briderex\\Briderex Librarian")]
        public string BriderexRegistryKey {
            get {
                return ((string)(this["BriderexRegistryKey"]));
            }
            set {
                this["BriderexRegistryKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InstallDir")]
        public string BriderexInstallPathKey {
            get {
                return ((string)(this["BriderexInstallPathKey"]));
            }
            set {
                this["BriderexInstallPathKey"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.exe")]
        public string BriderexExeName {
            get {
                return ((string)(this["BriderexExeName"]));
            }
            set {
                this["BriderexExeName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.DesktopSearchAssistant.Service")]
        public string DesktopSearchService {
            get {
                return ((string)(this["DesktopSearchService"]));
            }
            set {
                this["DesktopSearchService"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\Google\\Google Desktop")]
        public string GoogleDesktopRegistryKey {
            get {
                return ((string)(this["GoogleDesktopRegistryKey"]));
            }
            set {
                this["GoogleDesktopRegistryKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("install_dir")]
        public string GoogleDesktopInstallPathKey {
            get {
                return ((string)(this["GoogleDesktopInstallPathKey"]));
            }
            set {
                this["GoogleDesktopInstallPathKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GoogleDesktop.exe")]
        public string GoogleDesktopExeName {
            get {
                return ((string)(this["GoogleDesktopExeName"]));
            }
            set {
                this["GoogleDesktopExeName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sc")]
        public string DeleteServiceCommand {
            get {
                return ((string)(this["DeleteServiceCommand"]));
            }
            set {
                this["DeleteServiceCommand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("delete Briderex.DesktopSearchAssistant.Service")]
        public string DeleteServiceArguments {
            get {
                return ((string)(this["DeleteServiceArguments"]));
            }
            set {
                this["DeleteServiceArguments"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\")]
        public string WorkingDirectory {
            get {
                return ((string)(this["WorkingDirectory"]));
            }
            set {
                this["WorkingDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.DesktopSearchAssistant.Update.exe")]
        public string PluginProcessExecutable {
            get {
                return ((string)(this["PluginProcessExecutable"]));
            }
            set {
                this["PluginProcessExecutable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-register")]
        public string PluginRegisterArgs {
            get {
                return ((string)(this["PluginRegisterArgs"]));
            }
            set {
                this["PluginRegisterArgs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-unregister")]
        public string PluginUnregisterArgs {
            get {
                return ((string)(this["PluginUnregisterArgs"]));
            }
            set {
                this["PluginUnregisterArgs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InstallUtil.exe")]
        public string InstallProcessExecutable {
            get {
                return ((string)(this["InstallProcessExecutable"]));
            }
            set {
                this["InstallProcessExecutable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.DesktopSearchAssistant.Service.exe")]
        public string InstallProcessServicePath {
            get {
                return ((string)(this["InstallProcessServicePath"]));
            }
            set {
                this["InstallProcessServicePath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Briderex.DesktopSearchAssistant.Update.exe")]
        public string UpdateProcessExecutable {
            get {
                return ((string)(this["UpdateProcessExecutable"]));
            }
            set {
                this["UpdateProcessExecutable"] = value;
            }
        }
    }
}
