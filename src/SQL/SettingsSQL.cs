/*
 * Stores the three lists of the SQL export window as user-scoped settings. One synchronized shared
 * instance is read when the window opens and written when it closes.
 */
namespace IxreZa.SQL
{
    /// <summary>
    /// Settings of the SQL export window: the lists of taxa, status values and TK sheets.
    /// </summary>
    internal sealed class SettingsSQL : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that access from several threads is
        /// serialized.
        /// </summary>
        private static SettingsSQL defaultInstance = ((SettingsSQL)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsSQL())));

        public static SettingsSQL Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The setting is user-scoped and has no default value, so it reads as null until the first
        /// Save; FormSQL.Fill checks for that.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Taxa
        {
            // The cast fails only if something other than a StringCollection was stored under this
            // key.
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Taxa"])); }
            set { this["Taxa"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Stati
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Stati"])); }
            set { this["Stati"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection TKs
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["TKs"])); }
            set { this["TKs"] = value; }
        }
    }
}
