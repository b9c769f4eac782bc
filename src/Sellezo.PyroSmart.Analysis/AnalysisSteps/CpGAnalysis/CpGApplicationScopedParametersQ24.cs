/*
 * Exposes read-only, application-scoped tuning values for CpG analysis through one shared
 * ApplicationSettingsBase instance reached via Value. A caller reads a property, and the
 * base-class indexer looks the value up by the property name. It loads that value from the
 * application configuration through LocalFileSettingsProvider, or uses the DefaultSettingValue
 * string. Value creates the instance once under a lock, so every caller sees the same loaded
 * settings. No property has a setter, so these values change only through configuration, not at
 * run time.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Windows;

#endregion

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    ///     This class is implemented as a Singleton pattern and configured as Application
    ///     scoped configuration settings for development by Product Development.
    /// </summary>
    [SettingsGroupName("CpGApplicationScopedParametersQ24")]
    [SettingsProvider(typeof (LocalFileSettingsProvider))]
    public class CpGApplicationScopedParametersQ24 : ApplicationSettingsBase
    {
        /// <summary>
        /// Lock object guarding creation of _value; it is private, so no outside code can take the
        /// same lock.
        /// </summary>
        private static readonly object _syncObject = new object();
        /// <summary>
        /// Holds the single shared instance; it stays null until Value is first read, and stays
        /// null again if construction throws.
        /// </summary>
        private static CpGApplicationScopedParametersQ24 _value;

        public static CpGApplicationScopedParametersQ24 Value
        {
            get
            {
                // Uses double checked locking pattern to ensure thread safety 
                // for lazy initialization. http://msdn.microsoft.com/en-us/library/ms998558.aspx
                if (_value == null)
                {
                    // Reached only while _value looked null; threads racing on first use queue
                    // here.
                    Monitor.Enter(_syncObject);

                    // Second check: a thread that waited for the lock finds _value already set by
                    // the winner and must not create a second instance.
                    if (_value == null)
                    {
                        try
                        {
                            _value = new CpGApplicationScopedParametersQ24();
                        }
                        finally
                        {
                            // Releasing in finally keeps the lock from staying held if the
                            // constructor throws; _value then stays null and the next read
                            // retries.
                            Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        // This branch must release the lock taken above too, since the finally
                        // covers only the creating path.
                        Monitor.Exit(_syncObject);
                    }
                }

                return _value;
            }
        }

        /// <summary>
        /// Each indexer key must equal its property name exactly, because the base class builds its
        /// list of settings from these properties. The cast unboxes the stored value into the
        /// declared type. Int defaults are plain strings such as 3.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int MaxReferencePeakMultiplicity
        {
            get { return (int) this["MaxReferencePeakMultiplicity"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("4")]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return (int) this["MinPeakMultiplicityForDoubleDispensation"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("32")]
        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return (int) this["MaxNrOfOutOfPhaseAlleles"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("200")]
        public int DispensationOrderLengthWarningLimit
        {
            get { return (int) this["DispensationOrderLengthWarningLimit"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("5")]
        public int LongOutOfPhaseStretchLimit
        {
            get { return (int) this["LongOutOfPhaseStretchLimit"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int NrOfUniqueDispensationInLongInDels
        {
            get { return (int) this["NrOfUniqueDispensationInLongInDels"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("2")]
        public int InDelHomopolymerWarningLimit
        {
            get { return (int) this["InDelHomopolymerWarningLimit"]; }
        }

        /// <summary>
        /// Char settings take a one-character default string and no SettingsSerializeAs attribute;
        /// the four control characters are read independently and nothing here relates one to
        /// another.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("C")]
        public char ForwardBisulfiteControl
        {
            get { return (char) this["ForwardBisulfiteControl"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("G")]
        public char ReverseBisulfiteControl
        {
            get { return (char) this["ReverseBisulfiteControl"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("T")]
        public char ForwardBisulfiteControlPosition
        {
            get { return (char) this["ForwardBisulfiteControlPosition"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("A")]
        public char ReverseBisulfiteControlPosition
        {
            get { return (char) this["ReverseBisulfiteControlPosition"]; }
        }

        /// <summary>
        /// Default is an XML double array of seven entries, read back as a List&lt;double&gt;;
        /// count and order are not checked here, so callers get whatever list the configuration
        /// holds.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue(
            "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>"
            )]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get { return (List<double>) this["LowerPeakErrorToleranceCurves"]; }
        }

        /// <summary>
        /// Same seven-entry default layout as the lower list; nothing checks that the two
        /// configured lists have equal length.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue(
            "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>"
            )]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get { return (List<double>) this["HigherPeakErrorToleranceCurves"]; }
        }

        /// <summary>
        /// Double settings use Xml serialisation, so their defaults are written as &lt;double&gt;
        /// elements rather than bare numbers. Here the uncertain limit (20) is above the fail limit
        /// (10), and the class does not enforce that order.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>20</double>")]
        public double CpGSignalToNoiseUncertainLimit
        {
            get { return (double) this["CpGSignalToNoiseUncertainLimit"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>10</double>")]
        public double CpGSignalToNoiseFailLimit
        {
            get { return (double) this["CpGSignalToNoiseFailLimit"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.2</double>")]
        public double PatternDeviationCheckLimit
        {
            get { return (double) this["PatternDeviationCheckLimit"]; }
        }

        /// <summary>
        /// Unlike the signal-to-noise pair, this check limit (0.2) is below its fail limit (0.4);
        /// the order within each pair comes only from the defaults.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.4</double>")]
        public double PatternDeviationFailLimit
        {
            get { return (double) this["PatternDeviationFailLimit"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit
        {
            get { return (double) this["NormalizationDeviationCheckLimit"]; }
        }

        /// <summary>
        /// With the defaults this fail limit (0.65) is below its check limit (0.8), the reverse of
        /// the pattern-deviation pair.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.65</double>")]
        public double NormalizationDeviationFailLimit
        {
            get { return (double) this["NormalizationDeviationFailLimit"]; }
        }

        /// <summary>
        /// Mean GSC signal vs GSC*3 sigma noise
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>1.25</double>")]
        public double CpGSignalToNoiseLimit
        {
            get { return (double) this["CpGSignalToNoiseLimit"]; }
        }

        /// <summary>
        /// The bool default is the string False, parsed when the settings load.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return (bool) this["UseAlternativeHomopolymerFrequencyCalculation"]; }
        }

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int HomopolymerMultiplicity
        {
            get { return (int) this["HomopolymerMultiplicity"]; }
        }

        /// <summary>
        /// Declared as Double, the same type as double, so the cast matches the other double
        /// settings; the default is 0.5.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.5</double>")]
        public Double InsufficientDataWarningPercentage
        {
            get { return (Double) this["InsufficientDataWarningPercentage"]; }
        }
    }
}
