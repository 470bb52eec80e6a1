/*
 * Holds the program's user-scoped configuration: file paths of XML schemas and of an amino-acid
 * weight table, a version string, and several atomic and particle masses. Every value goes through
 * one shared instance reached via Default. Each property reads and writes its entry in the
 * ApplicationSettingsBase store by a string key equal to the property name. Values set at run time
 * stay in memory until the base class's Save method is called; until a value is set or loaded, the
 * default in each property's attribute applies.
 */
namespace pRatio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Wrapped by Synchronized so that the single instance can be read and written from several
        /// threads; every call to Default returns this same object, so a change made through it is
        /// seen by all callers.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// A separately created instance holds its own loaded values, so changes made on it are not
        /// seen through Default.
        /// </summary>
        public Settings() {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conf\\QuiXML.xsd")]
        public string quiXML_Schema {
            get {
                // The key string must match the property name exactly, since the base indexer
                // throws for a setting name it does not know; the default is a relative path, and
                // nothing here turns it into an absolute one.
                return ((string)(this["quiXML_Schema"]));
            }
            set {
                this["quiXML_Schema"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conf\\aminoacids_weight.xsd")]
        public string aaWeight_Schema {
            get {
                return ((string)(this["aaWeight_Schema"]));
            }
            set {
                this["aaWeight_Schema"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conf\\aminoacids_weight.xml")]
        public string aaWeight_XML {
            get {
                return ((string)(this["aaWeight_XML"]));
            }
            set {
                this["aaWeight_XML"] = value;
            }
        }
        
        /// <summary>
        /// Stored as float, which keeps about seven significant digits, so the seven-digit default
        /// 1.007825 fits, but a longer value assigned here is rounded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.007825")]
        public float HydrogenMass {
            get {
                return ((float)(this["HydrogenMass"]));
            }
            set {
                this["HydrogenMass"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15.994915")]
        public float OxygenMass {
            get {
                return ((float)(this["OxygenMass"]));
            }
            set {
                this["OxygenMass"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conf\\pepXML_v18.xsd")]
        public string pepXML_Schema {
            get {
                return ((string)(this["pepXML_Schema"]));
            }
            set {
                this["pepXML_Schema"] = value;
            }
        }
        
        /// <summary>
        /// Kept as a plain string, so a value saved for the user overrides the attribute default,
        /// and nothing here compares or parses it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.5.00")]
        public string version {
            get {
                return ((string)(this["version"]));
            }
            set {
                this["version"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conf\\bioW33.xsd")]
        public string bioW33_Schema {
            get {
                return ((string)(this["bioW33_Schema"]));
            }
            set {
                this["bioW33_Schema"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("conf\\modifications.xsd")]
        public string modifications_Schema {
            get {
                return ((string)(this["modifications_Schema"]));
            }
            set {
                this["modifications_Schema"] = value;
            }
        }
        
        /// <summary>
        /// Held as double rather than float: the default 1.007276466812 has thirteen significant
        /// digits, and a float would keep only about seven of them, roughly 1.007276.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.007276466812")]
        public double ProtonMass {
            get {
                return ((double)(this["ProtonMass"]));
            }
            set {
                this["ProtonMass"] = value;
            }
        }
        
        /// <summary>
        /// Also double, which keeps all twelve significant digits of the default 13.0033548378.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13.0033548378")]
        public double C13Mass {
            get {
                return ((double)(this["C13Mass"]));
            }
            set {
                this["C13Mass"] = value;
            }
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
