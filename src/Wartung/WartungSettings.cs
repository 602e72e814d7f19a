/*
 * Holds one user-scoped string collection, read and written through a single shared settings
 * instance.
 */
namespace IxreZa.Wartung
{
    /// <summary>
    /// Settings of the maintenance window: the projects left out of the quadrant check.
    /// </summary>
    internal sealed class WartungSettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so property access is serialized across threads; Default
        /// always returns this one object.
        /// </summary>
        private static WartungSettings defaultInstance = ((WartungSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new WartungSettings())));

        public static WartungSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scope lets the value change at run time and be stored per user by Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection ProjekteAusgeschlossen
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["ProjekteAusgeschlossen"])); }
            set { this["ProjekteAusgeschlossen"] = value; }
        }
    }
}
