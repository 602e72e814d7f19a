namespace IxreZa.Properties
{
    /// <summary>
    /// User settings of the program, kept between sessions. DatabaseServer and DatabasePort name the
    /// SQL Server that Connection reaches.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public float FontSize
        {
            get { return ((float)(this["FontSize"])); }
            set { this["FontSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeSynonyms
        {
            get { return ((bool)(this["IncludeSynonyms"])); }
            set { this["IncludeSynonyms"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeHierarchy
        {
            get { return ((bool)(this["IncludeHierarchy"])); }
            set { this["IncludeHierarchy"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Login
        {
            get { return ((string)(this["Login"])); }
            set { this["Login"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int SelectedProject
        {
            get { return ((int)(this["SelectedProject"])); }
            set { this["SelectedProject"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseTestDB
        {
            get { return ((bool)(this["UseTestDB"])); }
            set { this["UseTestDB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string DatabaseServer
        {
            get { return ((string)(this["DatabaseServer"])); }
            set { this["DatabaseServer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5432")]
        public int DatabasePort
        {
            get { return ((int)(this["DatabasePort"])); }
            set { this["DatabasePort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color MapColor
        {
            get { return ((global::System.Drawing.Color)(this["MapColor"])); }
            set { this["MapColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection MapStati
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["MapStati"])); }
            set { this["MapStati"] = value; }
        }
    }
}
