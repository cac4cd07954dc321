//------------------------------------------------------------------------------
// Settings class for Settings.settings: every key the program reads or writes, each with the type
// the code writes and a default that parses.
//------------------------------------------------------------------------------

namespace cyvoZa.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int lbl1 {
            get {
                return ((int)(this["lbl1"]));
            }
            set {
                this["lbl1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RPM")]
        public string lbl1Caption {
            get {
                return ((string)(this["lbl1Caption"]));
            }
            set {
                this["lbl1Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int lbl2 {
            get {
                return ((int)(this["lbl2"]));
            }
            set {
                this["lbl2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("kV")]
        public string lbl2Caption {
            get {
                return ((string)(this["lbl2Caption"]));
            }
            set {
                this["lbl2Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int lbl3 {
            get {
                return ((int)(this["lbl3"]));
            }
            set {
                this["lbl3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Torque")]
        public string lbl3Caption {
            get {
                return ((string)(this["lbl3Caption"]));
            }
            set {
                this["lbl3Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int lbl4 {
            get {
                return ((int)(this["lbl4"]));
            }
            set {
                this["lbl4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Power In")]
        public string lbl4Caption {
            get {
                return ((string)(this["lbl4Caption"]));
            }
            set {
                this["lbl4Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int lbl5 {
            get {
                return ((int)(this["lbl5"]));
            }
            set {
                this["lbl5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Power Out")]
        public string lbl5Caption {
            get {
                return ((string)(this["lbl5Caption"]));
            }
            set {
                this["lbl5Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int lbl6 {
            get {
                return ((int)(this["lbl6"]));
            }
            set {
                this["lbl6"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Voltage")]
        public string lbl6Caption {
            get {
                return ((string)(this["lbl6Caption"]));
            }
            set {
                this["lbl6Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int lbl7 {
            get {
                return ((int)(this["lbl7"]));
            }
            set {
                this["lbl7"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Current")]
        public string lbl7Caption {
            get {
                return ((string)(this["lbl7Caption"]));
            }
            set {
                this["lbl7Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18")]
        public int lbl8 {
            get {
                return ((int)(this["lbl8"]));
            }
            set {
                this["lbl8"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Efficiency")]
        public string lbl8Caption {
            get {
                return ((string)(this["lbl8Caption"]));
            }
            set {
                this["lbl8Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int lbl9 {
            get {
                return ((int)(this["lbl9"]));
            }
            set {
                this["lbl9"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RPM")]
        public string lbl9Caption {
            get {
                return ((string)(this["lbl9Caption"]));
            }
            set {
                this["lbl9Caption"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int GaugeRange {
            get {
                return ((int)(this["GaugeRange"]));
            }
            set {
                this["GaugeRange"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float TireDiam {
            get {
                return ((float)(this["TireDiam"]));
            }
            set {
                this["TireDiam"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float TrannyRatio1 {
            get {
                return ((float)(this["TrannyRatio1"]));
            }
            set {
                this["TrannyRatio1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float TrannyRatio2 {
            get {
                return ((float)(this["TrannyRatio2"]));
            }
            set {
                this["TrannyRatio2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TireonFlywheel {
            get {
                return ((bool)(this["TireonFlywheel"]));
            }
            set {
                this["TireonFlywheel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int PololuNeutral {
            get {
                return ((int)(this["PololuNeutral"]));
            }
            set {
                this["PololuNeutral"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int PololuFullThrottle {
            get {
                return ((int)(this["PololuFullThrottle"]));
            }
            set {
                this["PololuFullThrottle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("992")]
        public int PololuFullBrake {
            get {
                return ((int)(this["PololuFullBrake"]));
            }
            set {
                this["PololuFullBrake"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PololuSpeed {
            get {
                return ((int)(this["PololuSpeed"]));
            }
            set {
                this["PololuSpeed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PololuAcceleration {
            get {
                return ((int)(this["PololuAcceleration"]));
            }
            set {
                this["PololuAcceleration"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int WindowsTheme {
            get {
                return ((int)(this["WindowsTheme"]));
            }
            set {
                this["WindowsTheme"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int seriesStrokeThickness {
            get {
                return ((int)(this["seriesStrokeThickness"]));
            }
            set {
                this["seriesStrokeThickness"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool seriesAntiAliasing {
            get {
                return ((bool)(this["seriesAntiAliasing"]));
            }
            set {
                this["seriesAntiAliasing"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool seriesVisibility {
            get {
                return ((bool)(this["seriesVisibility"]));
            }
            set {
                this["seriesVisibility"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chartZoomToolbar {
            get {
                return ((bool)(this["chartZoomToolbar"]));
            }
            set {
                this["chartZoomToolbar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FFFFFF")]
        public string chartAreaColor {
            get {
                return ((string)(this["chartAreaColor"]));
            }
            set {
                this["chartAreaColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int chartType {
            get {
                return ((int)(this["chartType"]));
            }
            set {
                this["chartType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool windowMaximised {
            get {
                return ((bool)(this["windowMaximised"]));
            }
            set {
                this["windowMaximised"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public float labelTopMargin {
            get {
                return ((float)(this["labelTopMargin"]));
            }
            set {
                this["labelTopMargin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public float labelLeftMargin {
            get {
                return ((float)(this["labelLeftMargin"]));
            }
            set {
                this["labelLeftMargin"] = value;
            }
        }
    }
}
