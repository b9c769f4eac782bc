/*
 * Supplies the read-only limits and tolerance curves for the Q24 analysis, loaded through
 * ApplicationSettingsBase from the application configuration, with each property's attribute as
 * the default. Value creates one shared instance on first use, and every getter reads from that
 * instance by setting name through the base indexer. The defaults match those of
 * AQApplicationScopedParametersID except for three points. The two SNP signal-to-noise limits are
 * four times higher here. This class also has SNPSignalToNoiseLimit where the ID class has
 * PolymorphismSignalToNoiseLimit.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Xml;


namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// The group name picks the configuration section these values come from. It differs from the
    /// ID class, so the two classes can be configured separately even though most key names are the
    /// same.
    /// </summary>
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("AQApplicationScopedParametersQ24")]
    public class AQApplicationScopedParametersQ24 : ApplicationSettingsBase
    {
        /// <summary>
        /// Static lock shared by all threads, used only while the single instance is being created.
        /// </summary>
        private static object _syncObject = new object();

        /// <summary>
        /// Null until Value is first read; after that it holds the one instance every caller
        /// receives.
        /// </summary>
        private static AQApplicationScopedParametersQ24 _value;
        public static AQApplicationScopedParametersQ24 Value
        {
            get
            {
                // After the instance exists, reads return here without locking.
                if (_value == null)
                {
                    Monitor.Enter(_syncObject);
                    try
                    {
                        // Checked again inside the lock so that two threads which both saw null do
                        // not each construct an instance.
                        if (_value == null)
                        {
                            _value = new AQApplicationScopedParametersQ24();
                        }
                    }
                    finally
                    {
                        // Exit runs in finally, so the lock is freed even if construction throws;
                        // _value is then still null, and the next read retries.
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        #region Values for Q24 and ID analysis

        // Read only values
        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public Int32 MaxReferencePeakMultiplicity
        {
            get
            {
                // The default text "3" is serialized as String, so the settings system converts it
                // to Int32 before this cast unboxes it.
                return ((Int32)(this["MaxReferencePeakMultiplicity"]));
            }
        }

        [DefaultSettingValue("4")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return ((Int32)(this["MinPeakMultiplicityForDoubleDispensation"]));
            }
        }
        [DefaultSettingValue("32")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return ((Int32)(this["MaxNrOfOutOfPhaseAlleles"]));
            }
        }
        [DefaultSettingValue("200")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 DispensationOrderLengthWarningLimit
        {
            get
            {
                return ((Int32)(this["DispensationOrderLengthWarningLimit"]));
            }
        }
        [DefaultSettingValue("5")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 LongOutOfPhaseStretchLimit
        {
            get
            {
                return ((Int32)(this["LongOutOfPhaseStretchLimit"]));
            }
        }
        [DefaultSettingValue("3")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return ((Int32)(this["NrOfUniqueDispensationInLongInDels"]));
            }
        }
        [DefaultSettingValue("2")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 InDelHomopolymerWarningLimit
        {
            get
            {
                return ((Int32)(this["InDelHomopolymerWarningLimit"]));
            }
        }
        /// <summary>
        /// No serialization attribute is given, and the default is XmlSerializer text for
        /// List&lt;double&gt;, so any configured override must be in the same ArrayOfDouble form.
        /// The seven default entries are the same as in the ID class: 0.0, 0.30, 0.45, 0.55, 0.65,
        /// 0.74 and 150.
        /// </summary>
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
            " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double>" +
            "<double>0.30</double><double>0.45</double><double>0.55</double>" +
            "<double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        [ApplicationScopedSettingAttribute()]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get
            {
                return ((List<double>)(this["LowerPeakErrorToleranceCurves"]));
            }
        }
        /// <summary>
        /// This curve also has seven default entries, and the last four are all 0.42.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
            " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double>" +
            "<double>0.30</double><double>0.45</double><double>0.42</double>" +
            "<double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get
            {
                return ((List<double>)(this["HigherPeakErrorToleranceCurves"]));
            }
        }
        /// <summary>
        /// The uncertain default here is 20, with a fail default of 10 below it. Both are four
        /// times the ID class's defaults of 5 and 2.5.
        /// </summary>
        [DefaultSettingValue("<double>20</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseUncertainLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseUncertainLimit"]));
            }
        }
        [DefaultSettingValue("<double>10</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseFailLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseFailLimit"]));
            }
        }
        [DefaultSettingValue("<double>0.2</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double PatternDeviationCheckLimit
        {
            get
            {
                return ((double)(this["PatternDeviationCheckLimit"]));
            }
        }
        [DefaultSettingValue("<double>0.4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double PatternDeviationFailLimit
        {
            get
            {
                return ((double)(this["PatternDeviationFailLimit"]));
            }
        }
        [DefaultSettingValue("<double>0.8</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double NormalizationDeviationCheckLimit
        {
            get
            {
                return ((double)(this["NormalizationDeviationCheckLimit"]));
            }
        }
        [DefaultSettingValue("<double>0.65</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double NormalizationDeviationFailLimit
        {
            get
            {
                return ((double)(this["NormalizationDeviationFailLimit"]));
            }
        }
        /// <summary>
        /// The ID class has no key with this name; it has PolymorphismSignalToNoiseLimit with a
        /// default of 2.5 instead. The default here is 1.25.
        /// </summary>
        [DefaultSettingValue("<double>1.25</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseLimit"]));
            }
        }
        /// <summary>
        /// The bool is held as String by default, so "False" is parsed into false.
        /// </summary>
        [DefaultSettingValue("False")]
        [ApplicationScopedSettingAttribute()]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return ((bool)(this["UseAlternativeHomopolymerFrequencyCalculation"]));
            }
        }
        [DefaultSettingValue("3")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        public Int32 HomopolymerMultiplicity
        {
            get
            {
                return ((Int32)(this["HomopolymerMultiplicity"]));
            }
        }
        /// <summary>
        /// Stored as Xml like the other doubles here; the default is 0.5.
        /// </summary>
        [DefaultSettingValue("<double>0.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }
        #endregion
    }
}
