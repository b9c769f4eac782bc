namespace Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0 {
    using System.Configuration;
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("GTInterfaceSettings")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class GTAnalysis_1_0_Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static GTAnalysis_1_0_Settings _value;

        private static object _syncObject = new object();

        public static GTAnalysis_1_0_Settings Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new GTAnalysis_1_0_Settings();
                        }
                    }
                }
                return _value;
            }
        }

        public GTAnalysis_1_0_Settings() {
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public decimal SignalToNoise_TemplateLimit {
            get {
                return ((decimal)(this["SignalToNoise_TemplateLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public decimal SignalToNoise_PolymorphismCheckLimit {
            get {
                return ((decimal)(this["SignalToNoise_PolymorphismCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public decimal SignalToNoise_PolymorphismFailedLimit {
            get {
                return ((decimal)(this["SignalToNoise_PolymorphismFailedLimit"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Standard")]
        public Sellezo.PyroSmart.Utils.StringencyLevel StringencyLevel
        {
            get
            {
                return ((Sellezo.PyroSmart.Utils.StringencyLevel)(this["StringencyLevel"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public decimal LowNormalMethylationValue {
            get {
                return ((decimal)(this["LowNormalMethylationValue"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>100.0</decimal>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public decimal HighNormalMethylationValue {
            get {
                return ((decimal)(this["HighNormalMethylationValue"]));
            }
        }
    }
}
