using System.Configuration;

namespace yaTDL.Properties {

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase {

        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("10")]
        public int BackupsToKeep_Count {
            get {
                return (int)this["BackupsToKeep_Count"];
            }
            set {
                this["BackupsToKeep_Count"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string BackupDirectory {
            get {
                return (string)this["BackupDirectory"];
            }
            set {
                this["BackupDirectory"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool EnableBackups {
            get {
                return (bool)this["EnableBackups"];
            }
            set {
                this["EnableBackups"] = value;
            }
        }// </property>
    }
}
