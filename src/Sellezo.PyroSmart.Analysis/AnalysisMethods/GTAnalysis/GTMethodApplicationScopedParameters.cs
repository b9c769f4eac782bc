/*
 * Exposes one application-scoped boolean setting through a lazily created shared instance of a
 * settings class kept by the local settings file provider.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("GTMethodApplicationScopedParameters")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class GTMethodApplicationScopedParameters : global::System.Configuration.ApplicationSettingsBase {

        private static GTMethodApplicationScopedParameters _value;

        /// <summary>
        /// Returns the default instance of this settings class.
        /// </summary>
        public static GTMethodApplicationScopedParameters Value
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner one stops two
                // threads that both saw null from each creating an instance.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new GTMethodApplicationScopedParameters();
                        }
                    }
                }

                return _value;
            }
        }

        private static object _syncObject = new object();

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PeakStatistics {
            get {
                // Read through the settings indexer and cast to bool; it yields the declared
                // default of False unless another value is stored.
                return ((bool)(this["PeakStatistics"]));
            }
        }

        public GTMethodApplicationScopedParameters() {
        }
    }
}
