/*
 * Holds the same ten read-only analysis parameters, with the same defaults, as
 * InitialStepsApplicationScopedParametersID, but registers them under a group name without the ID
 * suffix. Its values are therefore looked up in a separate configuration section. The shared
 * instance is created lazily through Value with double-checked locking. Each property reads its
 * key from the settings indexer and casts it to the declared type.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps {
    
    
    /// <summary>
    /// This group name differs from the one on InitialStepsApplicationScopedParametersID, so the
    /// two classes can be configured with different values even though their keys and defaults are
    /// identical.
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("InitialStepsApplicationScopedParameters")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class InitialStepsApplicationScopedParametersQ24 : global::System.Configuration.ApplicationSettingsBase {
        /// <summary>
        /// Lazily created shared instance, returned by every later read of Value.
        /// </summary>
        private static InitialStepsApplicationScopedParametersQ24 _value;
        /// <summary>
        /// Monitor target that serializes the first construction of the instance.
        /// </summary>
        private static object _syncObject = new object();

        /// <summary>
        /// Provides atomic and thread-safe means to access the settings. (InitialStepsApplicationScopedParameters)
        /// </summary>
        public static InitialStepsApplicationScopedParametersQ24 Value { 
            get { 
                // Unlocked fast path: once _value is set, reads return without taking the lock.
                if (_value == null) { 
                    global::System.Threading.Monitor.Enter(_syncObject); 
                    // Rechecked while holding the lock, because another thread may have finished
                    // construction between the first check and Monitor.Enter.
                    if (_value == null) {
                        try {
                            _value = new InitialStepsApplicationScopedParametersQ24();
                        }
                        finally {
                            // Runs whether or not the constructor throws; after a failure _value
                            // is still null, so a later read repeats the attempt.
                            global::System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else {
                        // Needed because Monitor.Exit above sits only inside the creation branch;
                        // skipping it here would leave the lock held by this thread.
                        global::System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        
        /// <summary>
        /// The Xml serialization mode explains the &lt;double&gt; wrapper in the default; the value
        /// is read back as 0.1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double EndFactor {
            get {
                // Returns the value the provider loaded for EndFactor, unboxed from object; the
                // cast depends on the stored object being a boxed double.
                return ((double)(this["EndFactor"]));
            }
        }
        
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
        
        /// <summary>
        /// A text default of 50 that the settings system converts to int; configuration can replace
        /// it under the DefaultIntervalLength key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int DefaultIntervalLength {
            get {
                return ((int)(this["DefaultIntervalLength"]));
            }
        }
        
        /// <summary>
        /// Same default of 30 as StopMoment below, but each is kept under its own key.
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
        /// The setting is serialized as String with the default "A", and the getter returns it with
        /// a reference cast.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public string AdjustPeakNucleotide {
            get {
                return ((string)(this["AdjustPeakNucleotide"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.9</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double AdjustPeakFactor {
            get {
                return ((double)(this["AdjustPeakFactor"]));
            }
        }
        
        /// <summary>
        /// A text default of 2, converted to int like the other String-serialized integer settings
        /// in this class.
        /// </summary>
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
