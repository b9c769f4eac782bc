namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("AQMethodApplicationScopedParameters")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class AQMethodApplicationScopedParameters : global::System.Configuration.ApplicationSettingsBase {

        private static AQMethodApplicationScopedParameters _value;

        /// <summary>
        /// Returns the default instance of this settings class.
        /// </summary>
        public static AQMethodApplicationScopedParameters Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new AQMethodApplicationScopedParameters();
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
                return ((bool)(this["PeakStatistics"]));
            }
        }

        public AQMethodApplicationScopedParameters() {
        }
    }
}
