/*
 * Exposes read-only, application-scoped analysis limits from the
 * "GTApplicationScopedParametersQ24" settings group, with a lazily created shared instance
 * returned by Value. It declares the same keys, types and defaults as
 * GTApplicationScopedParametersID except for three signal-to-noise defaults:
 * SNPSignalToNoiseUncertainLimit is 20 rather than 5, SNPSignalToNoiseFailLimit is 10 rather than
 * 2.5, and SNPSignalToNoiseLimit is 1.25 rather than 2.5. Because each group name has its own
 * configuration section, an override made for one class does not reach the other.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    [global::System.Configuration.SettingsGroupNameAttribute("GTApplicationScopedParametersQ24")]

    public class GTApplicationScopedParametersQ24 : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Null until the first read of Value, after which it holds the only instance.
        /// </summary>
        private static GTApplicationScopedParametersQ24 _value;

        private static object _syncObject = new object();

        public static GTApplicationScopedParametersQ24 Value
        {
            get
            {
                // Double-checked creation: reads after the first skip the lock, and the inner test
                // stops two racing threads from building two instances.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new GTApplicationScopedParametersQ24();
                        }
                    }
                }

                return _value;
            }
        }

        /// <summary>
        /// Integer entries are text-serialized and have no setter, so they change only through
        /// configuration.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                // The key string must match the property name exactly, since the settings base
                // registers each entry under that name.
                return ((int)(this["MaxReferencePeakMultiplicity"]));
            }
        }

        /// <summary>
        /// The default 4 sits one above MaxReferencePeakMultiplicity's default 3.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("4")]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return ((int)(this["MinPeakMultiplicityForDoubleDispensation"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("32")]
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return ((int)(this["MaxNrOfOutOfPhaseAlleles"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("200")]
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return ((int)(this["DispensationOrderLengthWarningLimit"]));
            }
        }

        /// <summary>
        /// Same default 5 as the ID group.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("5")]
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return ((int)(this["LongOutOfPhaseStretchLimit"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return ((int)(this["NrOfUniqueDispensationInLongInDels"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("2")]
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return ((int)(this["InDelHomopolymerWarningLimit"]));
            }
        }

        /// <summary>
        /// The default is an XML ArrayOfDouble holding seven values, so a configured list is
        /// written in the same XML form.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get
            {
                return (List<double>)this["LowerPeakErrorToleranceCurves"];
            }
        }

        /// <summary>
        /// Seven values by default, matching the count in LowerPeakErrorToleranceCurves.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get
            {
                return (List<double>)this["HigherPeakErrorToleranceCurves"];
            }
        }

        /// <summary>
        /// One of the three defaults that differ from the ID group: 20 here against 5 there.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>20</double>")]
        public double SNPSignalToNoiseUncertainLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseUncertainLimit"]));
            }
        }

        /// <summary>
        /// The default 10 here against 2.5 in the ID group; within this group the fail limit stays
        /// below the uncertain limit of 20.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>10</double>")]
        public double SNPSignalToNoiseFailLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseFailLimit"]));
            }
        }

        /// <summary>
        /// XML-serialized double, so an override is written as a &lt;double&gt; element; the
        /// default check limit of 0.2 is below the fail limit of 0.4.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.2</double>")]
        public double PatternDeviationCheckLimit
        {
            get
            {
                return ((double)(this["PatternDeviationCheckLimit"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.4</double>")]
        public double PatternDeviationFailLimit
        {
            get
            {
                return ((double)(this["PatternDeviationFailLimit"]));
            }
        }

        /// <summary>
        /// The default check limit of 0.8 is above the fail limit of 0.65, the opposite order from
        /// the pattern-deviation pair.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit
        {
            get
            {
                return ((double)(this["NormalizationDeviationCheckLimit"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.65</double>")]
        public double NormalizationDeviationFailLimit
        {
            get
            {
                return ((double)(this["NormalizationDeviationFailLimit"]));
            }
        }

        /// <summary>
        /// The default uncertain limit of 6.0 is above the fail limit of 2.5.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>6.0</double>")]
        public double QDiffUncertainLimit
        {
            get
            {
                return ((double)(this["QDiffUncertainLimit"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>2.5</double>")]
        public double QDiffFailLimit
        {
            get
            {
                return ((double)(this["QDiffFailLimit"]));
            }
        }

        /// <summary>
        /// The default uncertain limit of 0.03 is below the fail limit of 0.1.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.03</double>")]
        public double QScoreUncertainLimit
        {
            get
            {
                return ((double)(this["QScoreUncertainLimit"]));
            }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.1</double>")]
        public double QScoreFailLimit
        {
            get
            {
                return ((double)(this["QScoreFailLimit"]));
            }
        }

        /// <summary>
        /// The default 1.25 is half the ID group's 2.5, and in this group it is below the fail
        /// limit of 10.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>1.25</double>")]
        public double SNPSignalToNoiseLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseLimit"]));
            }
        }

        /// <summary>
        /// Off by default; the text "False" is converted to bool when read.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return ((bool)(this["UseAlternativeHomopolymerFrequencyCalculation"]));
            }
        }

        /// <summary>
        /// Shares the default 3 with MaxReferencePeakMultiplicity but is read under its own key.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int HomopolymerMultiplicity
        {
            get
            {
                return ((int)(this["HomopolymerMultiplicity"]));
            }
        }

        /// <summary>
        /// The default 0.5 is stored as an XML double element.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.5</double>")]
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }
    }
}
