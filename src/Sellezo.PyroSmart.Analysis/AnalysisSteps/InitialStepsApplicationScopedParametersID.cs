/*
 * Exposes a read-only set of application-scoped analysis parameters through the .NET settings
 * system, reached through one lazily created shared instance. Callers read Value, which builds the
 * instance once under a lock, and then read typed properties. Each getter looks up its key in the
 * ApplicationSettingsBase indexer and unboxes the result. Values come from the application
 * configuration through LocalFileSettingsProvider, or from the attribute defaults when a key is
 * absent. No property has a setter, so nothing here changes or saves a value at run time.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps {
    
    
    /// <summary>
    /// The provider uses this group name to find the section holding these values, so renaming it
    /// detaches the class from any values already stored under the old name.
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("InitialStepsApplicationScopedParametersID")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class InitialStepsApplicationScopedParametersID : global::System.Configuration.ApplicationSettingsBase {
        /// <summary>
        /// Cached shared instance; it stays null until the first read of Value and is never
        /// replaced afterwards.
        /// </summary>
        private static InitialStepsApplicationScopedParametersID _value;
        /// <summary>
        /// Lock object that guards only the one-time creation of the instance.
        /// </summary>
        private static object _syncObject = new object();

        /// <summary>
        /// Provides atomic and thread-safe means to access the settings. (InitialStepsApplicationScopedParameters)
        /// </summary>
        public static InitialStepsApplicationScopedParametersID Value { 
            get { 
                // This first check skips the lock on every read once the instance exists.
                if (_value == null) { 
                    global::System.Threading.Monitor.Enter(_syncObject); 
                    // A thread that waited on the lock while another thread created the instance
                    // finds it set here and takes the else branch, so only one instance is
                    // constructed.
                    if (_value == null) {
                        try {
                            _value = new InitialStepsApplicationScopedParametersID();
                        }
                        finally {
                            // Because the lock is released in finally, a constructor that throws
                            // still frees it; _value then stays null and the next read tries
                            // again.
                            global::System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else {
                        // The lock was entered above, but the try/finally covers only the creation
                        // path, so this branch must release it itself or threads waiting on it
                        // would block.
                        global::System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        
        /// <summary>
        /// The default is written as XML because this setting serializes as Xml; it is turned into
        /// a double, which lets the unboxing cast in the getter succeed.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double EndFactor {
            get {
                // The indexer returns object; unboxing needs the exact stored type, so a cast to
                // int here would throw InvalidCastException even though the value is numeric.
                return ((double)(this["EndFactor"]));
            }
        }
        
        /// <summary>
        /// String-serialized settings take plain text defaults such as 12, which the settings
        /// system converts to the property type int.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int IntegrationInterval {
            get {
                return ((int)(this["IntegrationInterval"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SignalToNoiseLimit {
            get {
                return ((double)(this["SignalToNoiseLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int DefaultIntervalLength {
            get {
                return ((int)(this["DefaultIntervalLength"]));
            }
        }
        
        /// <summary>
        /// StartMoment and StopMoment both default to 30 but use separate keys, so configuration
        /// can override either one alone.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int StartMoment {
            get {
                return ((int)(this["StartMoment"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int StopMoment {
            get {
                return ((int)(this["StopMoment"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int BaselineDriftInterpolationRange {
            get {
                return ((int)(this["BaselineDriftInterpolationRange"]));
            }
        }
        
        /// <summary>
        /// The default is the one-character string "A"; the getter uses a reference cast rather
        /// than unboxing.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public string AdjustPeakNucleotide {
            get {
                return ((string)(this["AdjustPeakNucleotide"]));
            }
        }
        
        /// <summary>
        /// An XML-encoded default of 0.9, read back as a double like EndFactor and
        /// SignalToNoiseLimit.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.9</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double AdjustPeakFactor {
            get {
                return ((double)(this["AdjustPeakFactor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int AdjustPeakCompensationLevel {
            get {
                return ((int)(this["AdjustPeakCompensationLevel"]));
            }
        }
    }
}
