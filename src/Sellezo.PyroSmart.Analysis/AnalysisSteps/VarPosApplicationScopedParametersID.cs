/*
 * Provides one shared, read-only set of application-scoped analysis settings through the .NET
 * ApplicationSettingsBase mechanism. The Value property creates a single instance on first use.
 * Each property then reads its entry by name from the settings store. The local file settings
 * provider loads that store, and when configuration supplies no entry, the text in the property's
 * DefaultSettingValue attribute is used instead. No property has a setter, so values can only be
 * changed through configuration, not at run time through this class.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>   A Variable Position application scoped parameter ID. </summary>
    [global::System.Configuration.SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [global::System.Configuration.SettingsGroupName("VarPosApplicationScopedParametersID")]
    public class VarPosApplicationScopedParametersID : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Lock object that guards creation of the single instance; it is never exposed, so no
        /// outside code can hold this lock.
        /// </summary>
        private static object _syncObject = new object();
        /// <summary>
        /// Cached shared instance, null until Value is first read.
        /// </summary>
        static VarPosApplicationScopedParametersID _value;

        /// <summary>   Gets the value. </summary>
        public static VarPosApplicationScopedParametersID Value
        {
            get
            {
                // This first check skips the lock entirely once the instance exists, so later
                // reads cost only a null comparison.
                if (_value == null)
                {
                    // The lock is taken just before the try block, so the finally block only
                    // releases a lock that was actually acquired.
                    System.Threading.Monitor.Enter(_syncObject);
                    try
                    {
                        // A second check is needed because another thread may have created the
                        // instance while this thread waited for the lock; without it, two
                        // instances could be built and one would overwrite the other.
                        if (_value == null)
                        {
                            // If construction throws, _value stays null and the finally block
                            // still releases the lock, so the next read of Value tries again.
                            _value = new VarPosApplicationScopedParametersID();
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }

                return _value;
            }
        }
    /// <summary>
    /// Xml serialization means a configured value must be written as an XML-serialized double, in
    /// the same form as the "&lt;double&gt;3.0&lt;/double&gt;" default.
    /// </summary>
    [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>3.0</double>")]
		public double MaxPeakHeight {
			get {
				// The string key must match the property name exactly; a mismatch is not caught at
				// compile time and throws SettingsPropertyNotFoundException on the first read.
				return ((double)(this["MaxPeakHeight"]));
			}
		}
		
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>2.5</double>")]
		public double AnalyzableTemplateSNLimit {
			get {
				return ((double)(this["AnalyzableTemplateSNLimit"]));
			}
		}
		
        /// <summary>
        /// Default 0.3, read as an XML-serialized double like the other double settings here.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>0.3</double>")]
		public double PeakDetectionLimit {
			get {
				return ((double)(this["PeakDetectionLimit"]));
			}
		}

        /// <summary>
        /// The check limit defaults to 10, and the matching fail limit below defaults to 6. For
        /// this pair the fail default is lower than the check default, so code must not assume that
        /// a fail limit always exceeds its check limit.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>10</double>")]
		public double TemplateSNDeviationCheckLimit {
			get {
				return ((double)(this["TemplateSNDeviationCheckLimit"]));
			}
		}
		
		[global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>6</double>")]
		public double TemplateSNDeviationFailLimit {
			get {
				return ((double)(this["TemplateSNDeviationFailLimit"]));
			}
		}

        /// <summary>
        /// One of a check/fail pair, defaulting to 1.0 here and 1.5 for PolymorphismSpfFailLimit.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double PolymorphismSpfCheckLimit
        {
            get
            {
                return ((double)(this["PolymorphismSpfCheckLimit"]));
            }
        }
        
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>1.5</double>")]
		public double PolymorphismSpfFailLimit {
			get {
				return ((double)(this["PolymorphismSpfFailLimit"]));
			}
		}
		
        /// <summary>
        /// The InDel factor defaults to 1.0, the same as its neighbouring check limit, but it is a
        /// separate entry and can be configured on its own.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double SurroundingSpfInDelFactor
        {
            get
            {
                return ((double)(this["SurroundingSpfInDelFactor"]));
            }
        }
        
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double SurroundingSpfCheckLimit
        {
            get
            {
                return ((double)(this["SurroundingSpfCheckLimit"]));
            }
        }
        
		/// <summary>
		/// Defaults to 1.5, above the 1.0 of SurroundingSpfCheckLimit, the same spacing as the
		/// polymorphism pair.
		/// </summary>
		[global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>1.5</double>")]
		public double SurroundingSpfFailLimit {
			get {
				return ((double)(this["SurroundingSpfFailLimit"]));
			}
		}
		
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double SurroundingScoreInDelFactor
        {
            get
            {
                return ((double)(this["SurroundingScoreInDelFactor"]));
            }
        }
        
        /// <summary>
        /// The check limit defaults to 0.04 and the matching fail limit to 0.06.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.04</double>")]
        public double SurroundingScoreCheckLimit
        {
            get
            {
                return ((double)(this["SurroundingScoreCheckLimit"]));
            }
        }
        
		[global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>0.06</double>")]
		public double SurroundingScoreFailLimit {
			get {
				return ((double)(this["SurroundingScoreFailLimit"]));
			}
		}
		
        /// <summary>
        /// Although the name describes a count, the value is stored and read as a double. It
        /// defaults to 4, and its fail limit defaults to 1, so here the fail default is below the
        /// check default.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4</double>")]
        public double NrOfReferencePeaksCheckLimit
        {
            get
            {
                return ((double)(this["NrOfReferencePeaksCheckLimit"]));
            }
        }
        
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1</double>")]
        public double NrOfReferencePeaksFailLimit
        {
            get
            {
                return ((double)(this["NrOfReferencePeaksFailLimit"]));
            }
        }
        
        /// <summary>
        /// The check limit defaults to 0.03 and the matching fail limit to 0.10.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.03</double>")]
        public double ReferencePeakPatternCheckLimit
        {
            get
            {
                return ((double)(this["ReferencePeakPatternCheckLimit"]));
            }
        }

        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.10</double>")]
        public double ReferencePeakPatternFailLimit
        {
            get
            {
                return ((double)(this["ReferencePeakPatternFailLimit"]));
            }
        }

        /// <summary>
        /// Defaults to 0.1; it sits alongside NumberOfSpfForOverallWarning, which defaults to 4,
        /// and the two are separate entries.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        public double NumberOfSpfPercentageForOverallWarning
        {
			get
			{
            	return ((double)(this["NumberOfSpfPercentageForOverallWarning"]));
			}
		}

        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<double>4</double>")]
        public double NumberOfSpfForOverallWarning
        {
			get
			{
                return ((double)(this["NumberOfSpfForOverallWarning"]));
			}
		}

        /// <summary>
        /// Each list setting is stored as an XML ArrayOfDouble. The default here holds three
        /// values, 0.9, 1.0 and 1.1, in ascending order.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</double><double>1.1</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> GenotypingStringencyFactors
        {
			get
			{
                // The cast to List<double> works because the property type tells the settings
                // system what to deserialize the XML into. If the configured XML cannot be
                // deserialized, reading this property fails.
                return ((System.Collections.Generic.List<double>)(this["GenotypingStringencyFactors"]));
			}
		}

        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</double><double>1.1</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> NormalizationStringencyFactors
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["NormalizationStringencyFactors"]));
            }
        }

        /// <summary>
        /// Unlike the genotyping and normalization lists, whose defaults ascend, this default
        /// descends: 1.2, 1.0, 0.8. Code that indexes these lists in the same way gets opposite
        /// trends from them.
        /// </summary>
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.2</double><double>1.0</double><double>0.8</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> PatternStringencyFactors
        {
			get
			{
                return ((System.Collections.Generic.List<double>)(this["PatternStringencyFactors"]));
			}
		}

		/// <summary>
		/// This setting has no SettingsSerializeAs attribute, so it uses string serialization. The
		/// text "Normal", or any configured value, must be convertible to StringencyValue by that
		/// type's converter, or reading the property fails.
		/// </summary>
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public Sellezo.PyroSmart.Utils.StringencyValue GenotypeQualityStringencyLevel
        {
			get
			{
				return ((Sellezo.PyroSmart.Utils.StringencyValue)(this["GenotypeQualityStringencyLevel"]));
			}
		}

        /// <summary>
        /// Defaults to "Normal", the same as the other two stringency levels, but it is configured
        /// independently of them.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public Sellezo.PyroSmart.Utils.StringencyValue NormalizationDeviationStringencyLevel
        {
			get
			{
				return ((Sellezo.PyroSmart.Utils.StringencyValue)(this["NormalizationDeviationStringencyLevel"]));
			}
		}

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public Sellezo.PyroSmart.Utils.StringencyValue PatternDeviationStringencyLevel
        {
			get
			{
				return ((Sellezo.PyroSmart.Utils.StringencyValue)(this["PatternDeviationStringencyLevel"]));
			}
		}

        /// <summary>
        /// The integer is stored as plain text ("3") rather than XML, because this setting also
        /// uses the default string serialization.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MinimumNumberOfPeaksInWindow
        {
			get
			{
				return ((int)(this["MinimumNumberOfPeaksInWindow"]));
			}
		}

        /// <summary>
        /// Defaults to 3; this is a separate entry from MinimumNumberOfPeaksInWindow even though
        /// both defaults are equal.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get
            {
                return ((int)(this["NrOfIncludedQualityPeaksAfterVariableRegion"]));
            }
        }
        
        /// <summary>
        /// The default is an XML ArrayOfDouble with seven entries. Unlike the other list settings,
        /// this property has no SettingsSerializeAs(Xml) attribute, while its default text is still
        /// in XML form.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>1.0</double><double>1.93</double><double>2.79</double><double>3.58</double><double>4.3</double><double>860</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> CompressionCurves {
			get {
                return ((System.Collections.Generic.List<double>)(this["CompressionCurves"]));
			}
		}
    }
}
