/*
 * Supplies start values and default checks for genotyping well setups. Per-dispensation start
 * values come from a theoretical histogram of the sequence and dispensation order, run through the
 * peak-use analysis. When the order changes, the New...Values methods keep the user's choices over
 * the leading dispensations the old and new orders share. Scalar start values are read from
 * settings objects, some chosen by the system type in SystemSettings. The HasThe...DefaultValues
 * checks compare a setup against the same start-value getters that the SetThe...ToDefaultValues
 * methods assign from, so the two sides must change together.
 */
using System.Collections.Generic;

using Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// Genotyping (GT) analysis: makes the setups of GT wells and gives the start values of their
    /// parameters, from the instrument's GT settings, the general settings and GTAnalysis_1_0_Settings.
    /// </summary>
    public class Analysis : BaseAnalysis
    {
        /// <summary>
        /// Type and the two version numbers select this analysis's setups in a run, through the
        /// public Type, MajorVersion and MinorVersion properties used in GetWellAnalysisSetup.
        /// </summary>
        private const string _type = "GT";
        private const int _majorVersion = 1;
        private const int _minorVersion = 0;

        #region Dispensation validation

        /// <summary>
        /// The dispensations that can be normalization peaks; an empty array when the sequence or
        /// the order is rejected.
        /// </summary>
        public static bool[] EnableDispensationsForSelectionAsNormalizationPeak(string s2a, string dispensationOrder)
        {
            // The peak-use analysis runs anew on every call, so asking for both normalization and
            // quality peaks computes it twice.
            DetermineUseOfPeaksResult result = DetermineUseOfPeaks(s2a, dispensationOrder);
            return result == null ? new bool[0] : result.ScalePeaks;
        }

        /// <summary>
        /// The dispensations that can be quality peaks; an empty array when the sequence or the
        /// order is rejected.
        /// </summary>
        public static bool[] EnableDispensationsForQualityPeak(string s2a, string dispensationOrder)
        {
            DetermineUseOfPeaksResult result = DetermineUseOfPeaks(s2a, dispensationOrder);
            return result == null ? new bool[0] : result.QualityPeaks;
        }

        /// <summary>
        /// The peaks chosen from the theoretical histogram alone, with the Q24 defaults whatever the
        /// instrument type (as for CpG); null for a sequence or order the analysis rejects.
        /// </summary>
        private static DetermineUseOfPeaksResult DetermineUseOfPeaks(string s2a, string dispensationOrder)
        {
            // Only the two exception types below become null; any other exception from the
            // histogram or the analysis reaches the caller.
            try
            {
                // The histogram is built from the sequence and order alone, so the chosen peaks
                // depend on nothing measured in a well.
                HistogramInData inData = new HistogramInData(new TheoreticalHistogram(new Sequence(s2a), dispensationOrder));
                return DetermineUseOfPeaksAnalysis.Calculate(inData, new DetermineUseOfPeaksParameters(new GTDefaultParametersQ24()));
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { return null; }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            { return null; }
        }

        /// <summary>
        /// The in-data of a histogram without measured peaks.
        /// </summary>
        private class HistogramInData : DetermineUseOfPeaksInData
        {
            /// <summary>
            /// Sets only the theoretical histogram; every other in-data member keeps its default.
            /// </summary>
            public HistogramInData(TheoreticalHistogram histogram)
            {
                TheoreticalHistogram = histogram;
            }
        }

        #endregion Dispensation validation

        #region Method parameter start values

        /// <summary>
        /// Every dispensation that may be a normalization peak starts selected.
        /// </summary>
        internal static bool[] NormalizationPeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
        }

        internal static bool[] QualityPeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForQualityPeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// One zero per dispensation, so by default nothing is subtracted. The order must not be
        /// null; the callers in this class check it for emptiness first.
        /// </summary>
        internal static decimal[] NonSpecificSignalSubtractionStartValues(string s2a, string dispensationOrder)
        {
            return new decimal[dispensationOrder.Length];
        }

        /// <summary>
        /// Delegates to the base helper for the blank pass limit; the result is stored in
        /// BlankCheck (see the setter below).
        /// </summary>
        internal static bool[] BlankPassLimitStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectingBlankPassLimit(s2a, dispensationOrder);
        }

        /// <summary>
        /// Delegates to the base helper for the blank check limit; the result is stored in
        /// BlankFail.
        /// </summary>
        internal static bool[] BlankCheckLimitStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectingBlankCheckLimit(s2a, dispensationOrder);
        }

        /// <summary>
        /// The normalization peaks of a new order: the user's choices are kept over the leading
        /// dispensations the old and new orders share, where the new order still allows them.
        /// </summary>
        internal static bool[] NewNormalizationPeakValues(string s2a, string oldDispOrder, string dispensationOrder, bool[] oldNormalizationPeaks)
        {
            // Without a sequence or an order, no peaks can be derived, and the result is an empty
            // array.
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }
            return KeepCommonPrefix(EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder), oldDispOrder, dispensationOrder, oldNormalizationPeaks);
        }

        /// <summary>
        /// The quality peaks of a new order, by the same rule as the normalization peaks.
        /// </summary>
        internal static bool[] NewQualityPeakValues(string s2a, string oldDispOrder, string dispensationOrder, bool[] oldQualityPeaks)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }
            return KeepCommonPrefix(EnableDispensationsForQualityPeak(s2a, dispensationOrder), oldDispOrder, dispensationOrder, oldQualityPeaks);
        }

        /// <summary>
        /// Walks from index 0 while the old and new orders carry the same nucleotide at each
        /// position, ANDing each allowed flag with the old choice. At the first mismatch it stops,
        /// so later positions keep their start value. With old "ACGT", new "ACTG", enabled
        /// [T,T,T,T] and old values [F,T,T,F], positions 0 and 1 match and give F and T, and
        /// position 2 (G against T) stops the walk, giving [F,T,T,T]. `enabled` is overwritten in
        /// place and returned.
        /// </summary>
        private static bool[] KeepCommonPrefix(bool[] enabled, string oldDispOrder, string dispensationOrder, bool[] oldValues)
        {
            // A null oldValues skips the loop and returns the start values. When oldValues is set,
            // oldDispOrder must not be null, because its Length is read. A rejected sequence gives
            // an empty `enabled`, which stays empty.
            for (int i = 0; oldValues != null && i < enabled.Length; i++)
            {
                if (oldValues.Length <= i || oldDispOrder.Length <= i || oldDispOrder[i] != dispensationOrder[i])
                {
                    break;
                }
                // The AND means that an old choice can't re-enable a dispensation the new order no
                // longer allows.
                enabled[i] = enabled[i] && oldValues[i];
            }
            return enabled;
        }

        /// <summary>
        /// The subtraction factors of a new order: the user's factors over the leading dispensations
        /// the old and new orders share, 0 after them.
        /// </summary>
        internal static decimal[] NewNonSpecificSignalSubtractionValues(string s2a, string oldDispOrder, string dispensationOrder, decimal[] oldValues)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new decimal[0];
            }
            // Positions after the shared prefix stay 0. Unlike the peaks, the copied factors are
            // not filtered by what the new order allows.
            decimal[] values = new decimal[dispensationOrder.Length];
            // With old order "ACGT" and factors [0.1,0.2,0.3,0.4], new order "ACG" gives
            // [0.1,0.2,0.3], while "AGGT" gives [0.1,0,0,0] because position 1 differs. oldValues
            // and oldDispOrder must not be null here.
            for (int i = 0; i < values.Length && i < oldValues.Length && i < oldDispOrder.Length && oldDispOrder[i] == dispensationOrder[i]; i++)
            {
                values[i] = oldValues[i];
            }
            return values;
        }

        #endregion Method parameter start values

        #region General application parameters

        private static bool IsQ24
        {
            // The system type is read from SystemSettings on each access; any type other than
            // PririRaQ24 uses the ID parameter set in the getters below.
            get { return SystemSettings.Value.SystemType == SystemType.PririRaQ24; }
        }

        public static bool IgnoreHighPreSequencingSignalStartValue
        {
            get { return IsQ24 ? GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal : GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal; }
        }

        public static bool SaveIgnoredWarningsStartValue
        {
            get { return IsQ24 ? GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings : GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings; }
        }

        public static bool IgnoreLowSignalToNoiseRatioStartValue
        {
            get { return IsQ24 ? GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio : GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio; }
        }

        public static bool IgnoreInitialBaselineDriftStartValue
        {
            get { return IsQ24 ? GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift : GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift; }
        }

        public static bool IgnorePossibleDispensationErrorsStartValue
        {
            get { return IsQ24 ? GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors : GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors; }
        }

        public static bool IgnoreWidePeaksStartValue
        {
            get { return IsQ24 ? GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks : GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks; }
        }

        #endregion General application parameters

        #region Application specific parameters

        public static decimal TemplateLimitSignalToNoiseStartValue
        {
            // The template limit is read from the GT 1.0 settings and does not depend on the
            // system type.
            get { return GTAnalysis_1_0_Settings.Value.SignalToNoise_TemplateLimit; }
        }

        public static decimal PolymorphismPassedLimitSignalToNoiseStartValue
        {
            // This start value is the settings' check limit and is assigned to the setup's
            // PolymorphismCheckLimit.
            get { return GTAnalysis_1_0_Settings.Value.SignalToNoise_PolymorphismCheckLimit; }
        }

        public static decimal PolymorphismCheckedSignalToNoiseStartValue
        {
            // This start value is the settings' failed limit and is assigned to the setup's
            // PolymorphismFailedLimit.
            get { return GTAnalysis_1_0_Settings.Value.SignalToNoise_PolymorphismFailedLimit; }
        }

        public static StringencyLevel StringencyLevelStartValue
        {
            // Both stringency values below are derived from this one level.
            get { return GTAnalysis_1_0_Settings.Value.StringencyLevel; }
        }

        /// <summary>
        /// The stringency the stringency level stands for.
        /// </summary>
        public static StringencyValue GenotypeStringencyStartValue
        {
            get { return AnalysisUtils.ToStringencyValue(StringencyLevelStartValue); }
        }

        public static StringencyValue SNPSumStringencyStartValue
        {
            // Converted from the same level as the genotype stringency, so the two start out
            // equal.
            get { return AnalysisUtils.ToStringencyValue(StringencyLevelStartValue); }
        }

        /// <summary>
        /// PririRaID and PririRaQ24 have defaults of their own; any other system type throws.
        /// </summary>
        public static decimal GetApeakReductionFactorStartValue(SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PririRaID:
                    // The stored setting is cast to decimal. Default checks then compare it
                    // exactly with the setup's decimal value.
                    return (decimal)GTUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
                case SystemType.PririRaQ24:
                    return (decimal)GTUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
                default:
                    throw new Sellezo.PyroSmart.Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// Same mapping and exception as the A-peak reduction factor. This is the RLU check limit.
        /// </summary>
        public static decimal GetRLUCutOffCheckValueStartValue(SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit;
                case SystemType.PririRaQ24:
                    return (decimal)GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit;
                default:
                    throw new Sellezo.PyroSmart.Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// Same mapping and exception. This is the RLU fail limit.
        /// </summary>
        public static decimal GetRLUCutOffFailedValueStartValue(SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit;
                case SystemType.PririRaQ24:
                    return (decimal)GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit;
                default:
                    throw new Sellezo.PyroSmart.Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// 0 for any number of polymorphisms: by default no checked or failed one is tolerated for
        /// a passed quality.
        /// </summary>
        public static int MaximalNrFailedOrCheckForPassedQualityStartValue(int nrPolymorphisms)
        {
            return 0;
        }

        public static int MaximalNrFailedForCheckQualityStartValue(int nrPolymorphisms)
        {
            // 0 whatever the number of polymorphisms: by default a checked quality tolerates no
            // failed polymorphism.
            return 0;
        }

        #endregion Application specific parameters

        /// <summary>
        /// The overall quality of an analysis from its polymorphisms' qualities.
        /// </summary>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities,
            int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
        {
            // The two limits are passed through unchanged and in the same order.
            return VariablePositionAnalysisMethodResult.GetTotalQuality(overallQuality, qualities,
                maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality);
        }

        #region Setups

        /// <summary>
        /// Creates a new GT well analysis setup for a sequence to analyze; null for a null sequence.
        /// </summary>
        public static IGTWellAnalysisSetup NewSetup(string s2a)
        {
            // Only null is refused; an empty sequence still gives a setup.
            if (s2a == null)
            {
                return null;
            }
            return new GTWellAnalysisSetup(s2a);
        }

        /// <summary>
        /// Returns the current GT analysis setup of a well in a run, or null when it has none.
        /// </summary>
        public static IGTWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            // The message returned through `note` is discarded; a missing setup shows only as
            // null.
            string note = string.Empty;
            IWellAnalysisSetup setup = run.GetWellAnalysisSetup(wellNr, Type, MajorVersion, MinorVersion, ref note);
            // The stored setup is rebuilt from its XML, so the caller gets a new
            // GTWellAnalysisSetup instead of the run's instance.
            return setup == null ? null : new GTWellAnalysisSetup(setup.ToXMLElement());
        }

        #endregion Setups

        #region Default values

        /// <summary>
        /// True when the analysis, polymorphism and dispensation order parameters all have their
        /// start values.
        /// </summary>
        public static bool HasTheParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // The checks short-circuit in this order. The first check calls the system-type
            // getters, which throw for a system type other than ID or Q24.
            return HasTheAnalysisParametersDefaultValues(setup)
                && HasThePolymorphismAnalysisParametersDefaultValues(setup)
                && HasTheDispensationOrderAnalysisParametersDefaultValues(setup);
        }

        private static bool HasTheAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // The system type is read once and used for the three RLU and A-peak start values.
            SystemType systemType = SystemSettings.Value.SystemType;
            int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
            // Decimal equality is exact by value, so a setup matches only when each stored value
            // equals the start value read now from the settings.
            return setup.SignalToNoise_TemplateLimit == TemplateLimitSignalToNoiseStartValue
                && setup.SignalToNoise_PolymorphismCheckLimit == PolymorphismPassedLimitSignalToNoiseStartValue
                && setup.SignalToNoise_PolymorphismFailedLimit == PolymorphismCheckedSignalToNoiseStartValue
                && setup.StringencyLevel == StringencyLevelStartValue
                && setup.GenotypeStringencyValue == GenotypeStringencyStartValue
                && setup.SNPSumDistanceStringencyValue == SNPSumStringencyStartValue
                && setup.APeakReductionFactor == GetApeakReductionFactorStartValue(systemType)
                && setup.RLUCutOffCheckValue == GetRLUCutOffCheckValueStartValue(systemType)
                && setup.RLUCutOffFailedValue == GetRLUCutOffFailedValueStartValue(systemType)
                && setup.MaximalNrCheckedOrFailedForPassedQuality == MaximalNrFailedOrCheckForPassedQualityStartValue(nrPolymorphisms)
                && setup.MaximalNrFailedForCheckedQuality == MaximalNrFailedForCheckQualityStartValue(nrPolymorphisms);
        }

        /// <summary>
        /// Every polymorphism analysed and named "Pos" with its one-based number.
        /// </summary>
        private static bool HasThePolymorphismAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // A setup with no polymorphisms passes. For i = 0 the expected name is "Pos 1".
            for (int i = 0; i < setup.GetTotalNrPolymorphisms(); i++)
            {
                if (!setup.GetAnalyzePolymorphism(i) || setup.GetPolymorphismName(i) != "Pos " + (i + 1))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool HasTheDispensationOrderAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            string dispOrder = setup.GetDispOrder();
            string s2a = setup.GetS2A();
            // A setup without an order or a sequence counts as default whatever its
            // per-dispensation arrays hold.
            if (string.IsNullOrEmpty(dispOrder) || string.IsNullOrEmpty(s2a))
            {
                return true;
            }
            // BlankFail is compared with the check start values and BlankCheck with the pass start
            // values, the same pairing the setter below assigns. A sequence that the peak analysis
            // rejects gives empty peak start values, so the setup's peak arrays must be empty as
            // well.
            return AreEqual(NormalizationPeakStartValues(s2a, dispOrder), setup.NormalizationPeaks)
                && AreEqual(QualityPeakStartValues(s2a, dispOrder), setup.QualityPeak)
                && AreEqual(BlankCheckLimitStartValues(s2a, dispOrder), setup.BlankFail)
                && AreEqual(BlankPassLimitStartValues(s2a, dispOrder), setup.BlankCheck)
                && AreEqual(NonSpecificSignalSubtractionStartValues(s2a, dispOrder), setup.NonSpecificSignalSubtraction);
        }

        private static bool AreEqual<T>(T[] first, T[] second)
        {
            // Equal only for the same length and the same elements in order.
            // Enumerable.SequenceEqual throws ArgumentNullException if either array is null.
            return System.Linq.Enumerable.SequenceEqual(first, second);
        }

        /// <summary>
        /// Sets the per-dispensation parameters to the start values of the setup's order; to empty
        /// arrays without an order or a sequence.
        /// </summary>
        public static void SetTheDispensationOrderAnalysisParametersToDefaultValues(IGTWellAnalysisSetup setup)
        {
            string dispOrder = setup.GetDispOrder();
            string s2a = setup.GetS2A();
            // Without an order or a sequence, no start values can be derived, so each array below
            // becomes empty.
            bool known = !string.IsNullOrEmpty(dispOrder) && !string.IsNullOrEmpty(s2a);
            setup.NormalizationPeaks = known ? NormalizationPeakStartValues(s2a, dispOrder) : new bool[0];
            // All zeros, one per dispensation of the order.
            setup.NonSpecificSignalSubtraction = known ? NonSpecificSignalSubtractionStartValues(s2a, dispOrder) : new decimal[0];
            // BlankFail takes the check start values and BlankCheck the pass start values, as the
            // setup's getters do.
            setup.BlankFail = known ? BlankCheckLimitStartValues(s2a, dispOrder) : new bool[0];
            setup.BlankCheck = known ? BlankPassLimitStartValues(s2a, dispOrder) : new bool[0];
            // The quality-peak start values come from a second run of the peak-use analysis.
            setup.QualityPeak = known ? QualityPeakStartValues(s2a, dispOrder) : new bool[0];
        }

        public static void SetTheAnalysisParametersToDefaultValues(IGTWellAnalysisSetup setup)
        {
            // Read once for the whole reset. For a system type other than ID or Q24, the A-peak
            // getter throws after the signal-to-noise and stringency fields have already been
            // assigned.
            SystemType systemType = SystemSettings.Value.SystemType;
            int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
            setup.SignalToNoise_TemplateLimit = TemplateLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismCheckLimit = PolymorphismPassedLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismFailedLimit = PolymorphismCheckedSignalToNoiseStartValue;
            setup.StringencyLevel = StringencyLevelStartValue;
            setup.GenotypeStringencyValue = GenotypeStringencyStartValue;
            setup.SNPSumDistanceStringencyValue = SNPSumStringencyStartValue;
            setup.APeakReductionFactor = GetApeakReductionFactorStartValue(systemType);
            setup.RLUCutOffCheckValue = GetRLUCutOffCheckValueStartValue(systemType);
            setup.RLUCutOffFailedValue = GetRLUCutOffFailedValueStartValue(systemType);
            // Both tolerances are 0 whatever the polymorphism count.
            setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue(nrPolymorphisms);
            setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue(nrPolymorphisms);
        }

        /// <summary>
        /// Every polymorphism is analysed.
        /// </summary>
        public static void SetThePolymorphismAnalysisParametersToDefaultValues(IGTWellAnalysisSetup setup)
        {
            // Only the analyse flags are set; polymorphism names are left as they are, so
            // HasThePolymorphismAnalysisParametersDefaultValues still fails for any name other
            // than "Pos n".
            for (int i = 0; i < setup.GetTotalNrPolymorphisms(); i++)
            {
                setup.SetAnalyzePolymorphism(i, true);
            }
        }

        #endregion Default values

        /// <summary>
        /// Passed as the type argument to run.GetWellAnalysisSetup, together with the two version
        /// numbers below.
        /// </summary>
        public static string Type
        {
            get { return _type; }
        }

        public static int MajorVersion
        {
            get { return _majorVersion; }
        }

        public static int MinorVersion
        {
            get { return _minorVersion; }
        }
    }
}
