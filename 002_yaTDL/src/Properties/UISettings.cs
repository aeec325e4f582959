/*
 * Keeps per-user switches and window placement values for the program's windows and controls. Each
 * property reads and writes the base class's value store under its own name, casting the stored
 * object to its type, and falls back to its DefaultSettingValue until a user value exists.
 * Page_Settings writes the three switches through Default and then calls Save to persist them.
 */
using System.Configuration;

namespace yaTDL.Properties {

    /// <summary>
    /// The user's settings of the program's windows and controls.
    /// </summary>
    internal sealed class UISettings : ApplicationSettingsBase {

        /// <summary>
        /// SettingsBase.Synchronized wraps the instance so reads and writes from several threads
        /// are serialized; every caller shares this one instance through Default.
        /// </summary>
        private static UISettings defaultInstance = (UISettings)SettingsBase.Synchronized(new UISettings());

        public static UISettings Default {
            get {
                return defaultInstance;
            }
        }// </property>

        /// <summary>
        /// The default string is converted to the property's type whenever no user value is stored,
        /// so "True" yields true.
        /// </summary>
        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool Window1_EnableAnimations {
            get {
                // The key must match the property name exactly, because the base class looks the
                // setting up by that name and throws SettingsPropertyNotFoundException for an
                // unknown one.
                return (bool)this["Window1_EnableAnimations"];
            }
            set {
                // A set only changes the value in memory; it reaches storage when Save is called.
                this["Window1_EnableAnimations"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool TaskControl_EnableAnimations {
            get {
                return (bool)this["TaskControl_EnableAnimations"];
            }
            set {
                this["TaskControl_EnableAnimations"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool Application_EnableAeroGlass {
            get {
                return (bool)this["Application_EnableAeroGlass"];
            }
            set {
                this["Application_EnableAeroGlass"] = value;
            }
        }// </property>

        /// <summary>
        /// This and the next three doubles read as 100, 100, 600 and 500 until user values are
        /// stored.
        /// </summary>
        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("100")]
        public double Window1_Top {
            get {
                return (double)this["Window1_Top"];
            }
            set {
                this["Window1_Top"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("100")]
        public double Window1_Left {
            get {
                return (double)this["Window1_Left"];
            }
            set {
                this["Window1_Left"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("600")]
        public double Window1_WindowHeight {
            get {
                return (double)this["Window1_WindowHeight"];
            }
            set {
                this["Window1_WindowHeight"] = value;
            }
        }// </property>

        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("500")]
        public double Window1_WindowWidth {
            get {
                return (double)this["Window1_WindowWidth"];
            }
            set {
                this["Window1_WindowWidth"] = value;
            }
        }// </property>

        /// <summary>
        /// Reads false until a user value is stored.
        /// </summary>
        [UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool Window1_IsMaximized {
            get {
                return (bool)this["Window1_IsMaximized"];
            }
            set {
                this["Window1_IsMaximized"] = value;
            }
        }// </property>
    }
}
