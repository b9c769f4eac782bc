/*
 * Supplies the fixed limits and tolerance curves for an analysis step through the .NET application
 * settings system, using the default declared on each property. Value creates one shared instance
 * the first time it is read and returns that instance to every later caller. Each getter looks up
 * its setting by name through the base indexer and casts the result to the declared type. A value
 * given in the application configuration takes the place of the attribute default. No property has
 * a setter, so nothing in this class changes a value at run time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Xml;


namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// LocalFileSettingsProvider supplies the values from configuration files, and the group name
    /// selects the section they are read from. If the group name changes, existing configured
    /// entries are no longer found and the attribute defaults apply.
    /// </summary>
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("AQApplicationScopedParametersID")]
    public class AQApplicationScopedParametersID : ApplicationSettingsBase
    {
        /// <summary>
        /// Static lock object shared by all threads; it guards only the creation of the single
        /// instance.
        /// </summary>
        private static object _syncObject = new object();

        /// <summary>
        /// Holds the single instance once it is created; it is null until Value is first read.
        /// </summary>
        private static AQApplicationScopedParametersID _value;
        public static AQApplicationScopedParametersID Value
        {
            get
            {
                // This check runs without the lock, so every read after creation skips locking.
                if (_value == null)
                {
                    Monitor.Enter(_syncObject);
                    try
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance between the first check and getting the lock; without this
                        // check two instances could be built.
                        if (_value == null)
                        {
                            _value = new AQApplicationScopedParametersID();
                        }
                    }
                    finally
                    {
                        // The lock is released in finally, so a constructor that throws does not
                        // leave it held; _value then stays null and the next read tries again.
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        #region Values for Q24 and ID analysis

        // Read only values
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValue("3")]
        public Int32 MaxReferencePeakMultiplicity
        {
            // The indexer returns object. Because this setting is serialized as String, the
            // default text "3" is converted to Int32 before this cast unboxes it.
            get
            {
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
        /// This setting has no SettingsSerializeAs attribute, yet its default is XmlSerializer
        /// output for List&lt;double&gt;, with ArrayOfDouble as the root element. The settings
        /// system therefore reads the text as XML, and a configured override must use the same XML
        /// shape. The default list holds seven entries: 0.0, 0.30, 0.45, 0.55, 0.65, 0.74 and 150.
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
        /// This default uses the same XML form and also holds seven entries. From the fourth entry
        /// on, every value is 0.42.
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
            " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double>" +
            "<double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get
            {
                return ((List<double>)(this["HigherPeakErrorToleranceCurves"]));
            }
        }
        /// <summary>
        /// Serialized as Xml, so the default is a &lt;double&gt; element rather than bare text, and
        /// a configured override must keep that wrapper. The uncertain default of 5 is twice the
        /// fail default of 2.5 that follows.
        /// </summary>
        [DefaultSettingValue("<double>5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseUncertainLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseUncertainLimit"]));
            }
        }
        [DefaultSettingValue("<double>2.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseFailLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseFailLimit"]));
            }
        }
        /// <summary>
        /// The check default of 0.2 is below the fail default of 0.4 that follows.
        /// </summary>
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
        /// <summary>
        /// This pair is ordered the other way from the pattern pair: the check default of 0.8 is
        /// above the fail default of 0.65.
        /// </summary>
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
        [DefaultSettingValue("<double>2.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        public double PolymorphismSignalToNoiseLimit
        {
            get
            {
                return ((double)(this["PolymorphismSignalToNoiseLimit"]));
            }
        }
        /// <summary>
        /// With no SettingsSerializeAs attribute, a bool is held as String, so the default text
        /// "False" is parsed into false.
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
