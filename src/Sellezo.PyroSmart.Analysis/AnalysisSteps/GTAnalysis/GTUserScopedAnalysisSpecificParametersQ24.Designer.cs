namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis {
    /// <summary>
    /// Provides a strongly-typed way to access User Scoped Parameters for GT analysis
    /// Direct access to User scoped parameters to use independent upgrade of GTUserScopedAnalysisSpecificParameters interface methods and setter
    /// </summary>
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    [global::System.Configuration.SettingsGroupName("GTUserScopedAnalysisSpecificParametersQ24")]
    public class GTUserScopedAnalysisSpecificParametersQ24 : global::System.Configuration.ApplicationSettingsBase {
        
        private static GTUserScopedAnalysisSpecificParametersQ24 _value;

        private static object _syncObject = new object();
		
        /// <summary>
        /// Gets singleton instance
        /// </summary>
        public static GTUserScopedAnalysisSpecificParametersQ24 Value
        {    
            get
	        {
                if(_value == null)
                {
                    global::System.Threading.Monitor.Enter(_syncObject);
                    try 
                    {	            
                        if(_value == null)
                        {
                            _value = new GTUserScopedAnalysisSpecificParametersQ24();
                        }
                    }      
                    finally 
                    {
                        global::System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
	        }
        }
      
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.9</double>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double APeakReductionFactor {
            get {
                return ((double)(this["APeakReductionFactor"]));
            }
            set {
                this["APeakReductionFactor"] = value;
            }
        }
        
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>20.0</double>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double RluCutoffCheckLimit {
            get {
                return ((double)(this["RluCutoffCheckLimit"]));
            }
            set {
                this["RluCutoffCheckLimit"] = value;
            }
        }
        
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10.0</double>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double RluCutoffFailLimit {
            get {
                return ((double)(this["RluCutoffFailLimit"]));
            }
            set {
                this["RluCutoffFailLimit"] = value;
            }
        }
    }
}
