namespace graphicForecastEditor.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) SettingsBase.Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue(""), UserScopedSetting]
        public string addGroupsCombox1
        {
            get
            {
                return (string) this["addGroupsCombox1"];
            }
            set
            {
                this["addGroupsCombox1"] = value;
            }
        }

        [DefaultSettingValue("True"), DebuggerNonUserCode, UserScopedSetting]
        public bool c1
        {
            get
            {
                return (bool) this["c1"];
            }
            set
            {
                this["c1"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("True"), UserScopedSetting]
        public bool c2
        {
            get
            {
                return (bool) this["c2"];
            }
            set
            {
                this["c2"] = value;
            }
        }

        [DefaultSettingValue("True"), UserScopedSetting, DebuggerNonUserCode]
        public bool c3
        {
            get
            {
                return (bool) this["c3"];
            }
            set
            {
                this["c3"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("450, 200")]
        public Point frmLocation
        {
            get
            {
                return (Point) this["frmLocation"];
            }
            set
            {
                this["frmLocation"] = value;
            }
        }

        [DefaultSettingValue("600, 200"), DebuggerNonUserCode, UserScopedSetting]
        public Point frmLocation1
        {
            get
            {
                return (Point) this["frmLocation1"];
            }
            set
            {
                this["frmLocation1"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("650, 160"), UserScopedSetting]
        public Point frmLocation2
        {
            get
            {
                return (Point) this["frmLocation2"];
            }
            set
            {
                this["frmLocation2"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("720, 180"), DebuggerNonUserCode]
        public Point frmLocation3
        {
            get
            {
                return (Point) this["frmLocation3"];
            }
            set
            {
                this["frmLocation3"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("True"), DebuggerNonUserCode]
        public bool ischecked1
        {
            get
            {
                return (bool) this["ischecked1"];
            }
            set
            {
                this["ischecked1"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("False"), DebuggerNonUserCode]
        public bool ischecked2
        {
            get
            {
                return (bool) this["ischecked2"];
            }
            set
            {
                this["ischecked2"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("45"), UserScopedSetting]
        public string maxlat
        {
            get
            {
                return (string) this["maxlat"];
            }
            set
            {
                this["maxlat"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("130"), UserScopedSetting]
        public string maxlon
        {
            get
            {
                return (string) this["maxlon"];
            }
            set
            {
                this["maxlon"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("25")]
        public string minlat
        {
            get
            {
                return (string) this["minlat"];
            }
            set
            {
                this["minlat"] = value;
            }
        }

        [DefaultSettingValue("100"), DebuggerNonUserCode, UserScopedSetting]
        public string minlon
        {
            get
            {
                return (string) this["minlon"];
            }
            set
            {
                this["minlon"] = value;
            }
        }

        [DefaultSettingValue("400, 230"), UserScopedSetting, DebuggerNonUserCode]
        public Point scroll
        {
            get
            {
                return (Point) this["scroll"];
            }
            set
            {
                this["scroll"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue(""), DebuggerNonUserCode]
        public string trackbar
        {
            get
            {
                return (string) this["trackbar"];
            }
            set
            {
                this["trackbar"] = value;
            }
        }
    }
}
