/*
 * Exposes the application-scoped PeakStatistics setting of the CpG method through one shared
 * settings instance, created on first use.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis {

    /// <summary>
    /// The method-level setting of the CpG analysis: whether peak statistics are logged.
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("CpGMethodApplicationScopedParameters")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class CpGMethodApplicationScopedParameters : global::System.Configuration.ApplicationSettingsBase {

        private static CpGMethodApplicationScopedParameters _value;

        /// <summary>
        /// Returns the default instance of this settings class.
        /// </summary>
        public static CpGMethodApplicationScopedParameters Value
        {
            get
            {
                // Double-checked creation: the unlocked test keeps later reads cheap, and the test
                // inside the lock stops two threads from each creating an instance.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new CpGMethodApplicationScopedParameters();
                        }
                    }
                }

                return _value;
            }
        }

        /// <summary>
        /// The static initializer runs before Value is first used, so the lock object exists by the
        /// time Value needs it.
        /// </summary>
        private static object _syncObject = new object();

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PeakStatistics {
            get {
                // Read by name through the settings indexer; when no value is configured, the
                // default attribute yields false.
                return ((bool)(this["PeakStatistics"]));
            }
        }

        public CpGMethodApplicationScopedParameters() {
        }
    }
}
