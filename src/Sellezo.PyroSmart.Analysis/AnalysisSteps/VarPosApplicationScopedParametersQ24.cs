/*
 * Provides the application-scoped settings that an analysis step reads through one shared, lazily
 * created instance. The values are read-only at run time and are loaded from the application
 * configuration file by the local file settings provider. Each property looks up its value by name
 * through the ApplicationSettingsBase indexer and casts the stored object to its declared type.
 * When the configuration has no entry, the value comes from the attribute default.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using Sellezo.PyroSmart.Utils;
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// LocalFileSettingsProvider reads the values from the application's configuration file.
    /// SettingsGroupName sets the section name they are stored under, so renaming the group loses
    /// any configured values.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("VarPosApplicationScopedParametersQ24")]
    public class VarPosApplicationScopedParametersQ24 : ApplicationSettingsBase
    {
        /// <summary>
        /// Holds the one shared instance. It stays null until Value is first read.
        /// </summary>
        static private VarPosApplicationScopedParametersQ24 _value=null;
        /// <summary>
        /// Lazily creates the instance with double-checked locking, so concurrent first readers all
        /// get the same object.
        /// </summary>
        static public VarPosApplicationScopedParametersQ24 Value
        {
            get
            {
                // Lock-free fast path: after creation, readers never take the monitor.
                if (_value == null)
                {
                    Monitor.Enter(_syncObject);
                    // Checked again under the lock, because another thread may have created the
                    // instance between the first check and Monitor.Enter.
                    if (_value == null)
                    {
                        try
                        {
                            // Construction only sets up the settings object; values are loaded by
                            // the provider when a property is read.
                            _value = new VarPosApplicationScopedParametersQ24();
                        }
                        finally
                        {
                            // Released in finally, so a throwing constructor does not leave the
                            // monitor held. _value then stays null and the next read tries again.
                            Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        // Branch for a thread that lost the race: it releases the lock and returns
                        // the instance the other thread built.
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        /// <summary>
        /// Used only as the lock object. Static field initializers run before the getter can first
        /// execute, so this object is set by the time Monitor.Enter uses it.
        /// </summary>
        private static Object _syncObject = new Object();

        /// <summary>
        /// ApplicationScopedSetting makes the value read-only at run time, so the property has a
        /// getter only. With SerializeAs.Xml, the default string is parsed as an XML-serialized
        /// double when the configuration has no entry.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>3.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public  double MaxPeakHeight
        {
            get
            {
                // The indexer returns object, and the cast unboxes it. A configured value of
                // another type would throw InvalidCastException here.
                return ((  double)(this["MaxPeakHeight"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double AnalyzableTemplateSNLimit
        {
            get
            {
                return ((double)(this["AnalyzableTemplateSNLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.3</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PeakDetectionLimit
        {
            get
            {
                return ((double)(this["PeakDetectionLimit"]));
            }
        }

        /// <summary>
        /// The check and fail limits are stored as separate, independent values; nothing here sets
        /// an order between them. For example, this pair defaults to check 10 and fail 6, while the
        /// spf pairs default to check 1.0 and fail 1.5.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>10</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double TemplateSNDeviationCheckLimit
        {
            get
            {
                return ((double)(this["TemplateSNDeviationCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>6</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double TemplateSNDeviationFailLimit
        {
            get
            {
                return ((double)(this["TemplateSNDeviationFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PolymorphismSpfCheckLimit
        {
            get
            {
                return ((double)(this["PolymorphismSpfCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PolymorphismSpfFailLimit
        {
            get
            {
                return ((double)(this["PolymorphismSpfFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public  double SurroundingSpfInDelFactor
        {
            get
            {
                return ((double)(this["SurroundingSpfInDelFactor"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingSpfCheckLimit
        {
            get
            {
                return ((double)(this["SurroundingSpfCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingSpfFailLimit
        {
            get
            {
                return ((double)(this["SurroundingSpfFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingScoreInDelFactor
        {
            get
            {
                return ((double)(this["SurroundingScoreInDelFactor"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.04</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingScoreCheckLimit
        {
            get
            {
                return ((double)(this["SurroundingScoreCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.06</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingScoreFailLimit
        {
            get
            {
                return ((double)(this["SurroundingScoreFailLimit"]));
            }
        }

        /// <summary>
        /// Declared as double even though the name counts peaks, so callers compare against a
        /// double.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NrOfReferencePeaksCheckLimit
        {
            get
            {
                return ((double)(this["NrOfReferencePeaksCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>1</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NrOfReferencePeaksFailLimit
        {
            get
            {
                return ((double)(this["NrOfReferencePeaksFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.03</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ReferencePeakPatternCheckLimit
        {
            get
            {
                return ((double)(this["ReferencePeakPatternCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.10</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ReferencePeakPatternFailLimit
        {
            get
            {
                return ((double)(this["ReferencePeakPatternFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.1</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NumberOfSpfPercentageForOverallWarning
        {
            get
            {
                return ((double)(this["NumberOfSpfPercentageForOverallWarning"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NumberOfSpfForOverallWarning
        {
            get
            {
                return ((double)(this["NumberOfSpfForOverallWarning"]));
            }
        }

        /// <summary>
        /// The default is an XML-serialized list of doubles holding three factors, 0.9, 1.0 and
        /// 1.1.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</double><double>1.1</double></ArrayOfDouble>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public List<double> GenotypingStringencyFactors
        {
            get
            {
                return ((List<double>)(this["GenotypingStringencyFactors"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</double><double>1.1</double></ArrayOfDouble>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public List<double> NormalizationStringencyFactors
        {
            get
            {
                return ((List<double>)(this["NormalizationStringencyFactors"]));
            }
        }

        /// <summary>
        /// Unlike the genotyping and normalization lists, this default list is in descending order:
        /// 1.2, 1.0, 0.8.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.2</double><double>1.0</double><double>0.8</double></ArrayOfDouble>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public List<double> PatternStringencyFactors
        {
            get
            {
                return ((List<double>)(this["PatternStringencyFactors"]));
            }
        }

        /// <summary>
        /// No SerializeAs attribute is given, so the default "Normal" is read with the string
        /// serialization and converted to the StringencyValue enum by name.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Normal")]
        public Sellezo.PyroSmart.Utils.StringencyValue GenotypeQualityStringencyLevel
        {
            get
            {
                return ((Sellezo.PyroSmart.Utils.StringencyValue)(this["GenotypeQualityStringencyLevel"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Normal")]
        public Sellezo.PyroSmart.Utils.StringencyValue NormalizationDeviationStringencyLevel
        {
            get
            {
                return ((Sellezo.PyroSmart.Utils.StringencyValue)(this["NormalizationDeviationStringencyLevel"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Normal")]
        public Sellezo.PyroSmart.Utils.StringencyValue PatternDeviationStringencyLevel
        {
            get
            {
                return ((Sellezo.PyroSmart.Utils.StringencyValue)(this["PatternDeviationStringencyLevel"]));
            }
        }

        /// <summary>
        /// Stored as int and parsed from the plain string "3"; reading it gives an int, not the
        /// doubles used by the limits above.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("3")]
        public int MinimumNumberOfPeaksInWindow
        {
            get
            {
                return ((int)(this["MinimumNumberOfPeaksInWindow"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("3")]
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get
            {
                return ((int)(this["NrOfIncludedQualityPeaksAfterVariableRegion"]));
            }
        }

        /// <summary>
        /// Default list of seven doubles, given in the same XML array form as the stringency factor
        /// lists but without a SerializeAs attribute.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>1.0</double><double>1.93</double><double>2.79</double><double>3.58</double><double>4.3</double><double>860</double></ArrayOfDouble>")]
        public List<double> CompressionCurves
        {
            get
            {
                // The cast expects the stored object to be a List<double>.
                return ((List<double>)(this["CompressionCurves"]));
            }
        }
    }
}
