/*
 * Exposes read-only, application-scoped CpG analysis settings through one shared instance. Each
 * property looks up its key through the ApplicationSettingsBase indexer, which loads the value
 * from the application configuration under the CpGApplicationScopedParametersID group via
 * LocalFileSettingsProvider. When the file has no value for a key, the indexer falls back to the
 * DefaultSettingValue. No property has a setter, so values stay fixed at run time, and changing
 * one means editing the configuration file.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Configuration;

#endregion

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    ///     The ID instrument's twin of CpGApplicationScopedParametersQ24: the same keys under its
    ///     own section, the same defaults but for the signal-to-noise limits.
    /// </summary>
    [SettingsGroupName("CpGApplicationScopedParametersID")]
    [SettingsProvider(typeof (LocalFileSettingsProvider))]
    public class CpGApplicationScopedParametersID : ApplicationSettingsBase
    {
        /// <summary>
        /// Lock object that guards the first creation of the shared instance.
        /// </summary>
        private static readonly object _syncObject = new object();
        /// <summary>
        /// Null until the first read of Value; it is then set once and kept for the life of the
        /// process.
        /// </summary>
        private static CpGApplicationScopedParametersID _value;

        /// <summary>
        /// Lazily creates the single instance on first read, using double-checked locking; every
        /// later read returns the same object, so all callers see one set of loaded values.
        /// </summary>
        public static CpGApplicationScopedParametersID Value
        {
            get
            {
                // This first test runs without the lock, so every read after creation skips
                // locking.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        // Checked again inside the lock, so two threads that both saw null before
                        // locking still create only one instance.
                        if (_value == null)
                        {
                            _value = new CpGApplicationScopedParametersID();
                        }
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Each getter's key string must match its property name, or the indexer throws
        /// SettingsPropertyNotFoundException. The cast must also match the property type, or it
        /// throws InvalidCastException.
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

        /// <summary>
        /// Integer settings use string serialization, so a configured value is plain decimal text,
        /// such as the default 200.
        /// </summary>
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
        /// These four characters pair up by strand. On the forward strand the control C goes in
        /// front of a T, and on the reverse strand G goes in front of A. This is the
        /// control-to-position pairing that the CpG peak-use step looks for in the dispensation
        /// order.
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
        /// Deserialized from the XML default into a list of seven doubles, the same count as in
        /// HigherPeakErrorToleranceCurves.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue(
            "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>"
            )]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get { return (List<double>) this["LowerPeakErrorToleranceCurves"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(
            "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>"
            )]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get { return (List<double>) this["HigherPeakErrorToleranceCurves"]; }
        }

        /// <summary>
        /// The signal-to-noise defaults are lower than in the Q24 class: uncertain 5 and fail 2.5,
        /// against 20 and 10; the single limit is 2.5 against 1.25.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>5</double>")]
        public double CpGSignalToNoiseUncertainLimit
        {
            get { return (double) this["CpGSignalToNoiseUncertainLimit"]; }
        }

        /// <summary>
        /// Serialized as XML, so a configured value must be written as a double element, in the
        /// same form as the default.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>2.5</double>")]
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

        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.4</double>")]
        public double PatternDeviationFailLimit
        {
            get { return (double) this["PatternDeviationFailLimit"]; }
        }

        /// <summary>
        /// Unlike the pattern pair above, where the check default 0.2 lies below the fail default
        /// 0.4, here the check default 0.8 lies above the fail default 0.65.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit
        {
            get { return (double) this["NormalizationDeviationCheckLimit"]; }
        }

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
        [DefaultSettingValue("<double>2.5</double>")]
        public double CpGSignalToNoiseLimit
        {
            get { return (double) this["CpGSignalToNoiseLimit"]; }
        }

        /// <summary>
        /// Off by default; the value is read as a bool, so the configured text must parse as True
        /// or False.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return (bool) this["UseAlternativeHomopolymerFrequencyCalculation"]; }
        }

        /// <summary>
        /// String-serialized like the other integer settings; its default of 3 equals the default
        /// of MaxReferencePeakMultiplicity.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int HomopolymerMultiplicity
        {
            get { return (int) this["HomopolymerMultiplicity"]; }
        }

        /// <summary>
        /// The default 0.5 is stored as an XML double; the property type Double is the same type as
        /// double.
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
