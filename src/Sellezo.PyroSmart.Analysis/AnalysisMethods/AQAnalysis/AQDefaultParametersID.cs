/*
 * Maps each default parameter of the AQ analysis steps and of AQ dispensation order generation
 * onto one stored settings value. Six private static accessors stand for the settings groups, and
 * every property goes through one of them. Most properties pass a value through unchanged. Limit
 * pairs are built with the check or uncertain value first and the fail value second. Curves are
 * converted by Curve from seven stored values into keyed pairs, and one limit pair is derived from
 * a dispensation setting. The class keeps no instance state, so separate instances return the same
 * values.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Supplies the default parameter values of every AQ analysis step, and of the AQ
    /// dispensation order generation, for ID instruments: the initial steps', variable position
    /// and general settings and the AQ settings, read on each access, so a change to the settings
    /// shows up on the next read. The user's AQ analysis settings are the one set there is
    /// (AQUserScopedAnalysisSpecificParametersQ24, "for Q24 and ID analysis").
    /// </summary>
    public class AQDefaultParametersID : IAQDefaultParameterProvider, IAQDispensationOrderGenerationDefaultParameterProvider
    {
        /// <summary>
        /// Each accessor returns the group's Value at the moment of the call; the class keeps no
        /// copy of its own.
        /// </summary>
        private static InitialStepsApplicationScopedParametersID Initial { get { return InitialStepsApplicationScopedParametersID.Value; } }
        private static VarPosApplicationScopedParametersID VarPos { get { return VarPosApplicationScopedParametersID.Value; } }
        private static GeneralApplicationScopedParametersID General { get { return GeneralApplicationScopedParametersID.Value; } }
        private static AQApplicationScopedParametersID Aq { get { return AQApplicationScopedParametersID.Value; } }
        /// <summary>
        /// Although this is the ID provider, the user-scoped analysis values come from the Q24
        /// type. Only APeakReductionFactor and the RLU cutoff limits read from it.
        /// </summary>
        private static AQUserScopedAnalysisSpecificParametersQ24 User { get { return AQUserScopedAnalysisSpecificParametersQ24.Value; } }
        /// <summary>
        /// The dispensation settings feed the four order-generation values below and the derived
        /// reference-peak limit.
        /// </summary>
        private static AQUserScopedDispensationSpecificParameters Dispensation { get { return AQUserScopedDispensationSpecificParameters.Value; } }

        // Initial steps
        public int DefaultIntervalLength { get { return Initial.DefaultIntervalLength; } }
        /// <summary>
        /// Like the rest of this block, the start and stop moments are the ID initial-steps values
        /// passed through unchanged.
        /// </summary>
        public int StartMoment { get { return Initial.StartMoment; } }
        public int StopMoment { get { return Initial.StopMoment; } }
        public int BaselineDriftInterpolationRange { get { return Initial.BaselineDriftInterpolationRange; } }
        public int IntegrationInterval { get { return Initial.IntegrationInterval; } }
        public double SignalToNoiseLimit { get { return Initial.SignalToNoiseLimit; } }
        public double EndFactor { get { return Initial.EndFactor; } }

        // Compensation, use of peaks, scale
        public double APeakReductionFactor { get { return User.APeakReductionFactor; } }
        /// <summary>
        /// The curve is converted on every read, so each access builds a new list. A stored curve
        /// without exactly seven values yields null instead of a list.
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves { get { return Curve(VarPos.CompressionCurves); } }
        public double MaxPeakHeight { get { return VarPos.MaxPeakHeight; } }
        public int NrOfIncludedQualityPeaksAfterVariableRegion { get { return VarPos.NrOfIncludedQualityPeaksAfterVariableRegion; } }
        public int MinimumNumberOfPeaksInWindow { get { return VarPos.MinimumNumberOfPeaksInWindow; } }

        // Dispensation order generation
        public int ShortestDistanceBetweenBlanks { get { return Dispensation.ShortestDistanceBetweenBlanks; } }
        public string PreferredBlankOrder { get { return Dispensation.PreferredBlankOrder; } }
        public int MinimalNumberOfConstantPeaks { get { return Dispensation.MinimalNumberOfConstantPeaks; } }
        public int MaximalNumberOfTrailingConstantPeaks { get { return Dispensation.MaximalNumberOfTrailingConstantPeaks; } }
        /// <summary>
        /// From here on, the generation limits come from the application-scoped AQ settings rather
        /// than from the user's dispensation settings.
        /// </summary>
        public int MaxReferencePeakMultiplicity { get { return Aq.MaxReferencePeakMultiplicity; } }
        public int MinPeakMultiplicityForDoubleDispensation { get { return Aq.MinPeakMultiplicityForDoubleDispensation; } }
        public int MaxNrOfOutOfPhaseAlleles { get { return Aq.MaxNrOfOutOfPhaseAlleles; } }
        public int DispensationOrderLengthWarningLimit { get { return Aq.DispensationOrderLengthWarningLimit; } }
        public int LongOutOfPhaseStretchLimit { get { return Aq.LongOutOfPhaseStretchLimit; } }
        public int NrOfUniqueDispensationInLongInDels { get { return Aq.NrOfUniqueDispensationInLongInDels; } }
        public int InDelHomopolymerWarningLimit { get { return Aq.InDelHomopolymerWarningLimit; } }

        // Quality; each pair is the uncertain (check) limit, then the fail limit
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves { get { return Curve(Aq.LowerPeakErrorToleranceCurves); } }
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves { get { return Curve(Aq.HigherPeakErrorToleranceCurves); } }
        /// <summary>
        /// The SNP signal-to-noise pair is built from two separately named settings, with the
        /// uncertain limit first and the fail limit second.
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits { get { return new ValuePair<double, double>(Aq.SNPSignalToNoiseUncertainLimit, Aq.SNPSignalToNoiseFailLimit); } }
        public ValuePair<double, double> PatternDeviationLimits { get { return new ValuePair<double, double>(Aq.PatternDeviationCheckLimit, Aq.PatternDeviationFailLimit); } }
        public ValuePair<double, double> NormalizationDeviationLimits { get { return new ValuePair<double, double>(Aq.NormalizationDeviationCheckLimit, Aq.NormalizationDeviationFailLimit); } }
        /// <summary>
        /// Template SN, polymorphism SPF, surrounding SPF and score, and reference-peak pattern
        /// limits come from the variable-position settings. Norm, drop-off, substrate, peak width,
        /// dispensation error, missing peaks and baseline drift limits come from the general
        /// settings.
        /// </summary>
        public ValuePair<double, double> TemplateSNDeviationLimits { get { return new ValuePair<double, double>(VarPos.TemplateSNDeviationCheckLimit, VarPos.TemplateSNDeviationFailLimit); } }
        public ValuePair<double, double> RluCutoffLimits { get { return new ValuePair<double, double>(User.RluCutoffCheckLimit, User.RluCutoffFailLimit); } }
        public ValuePair<double, double> PolymorphismSpfLimits { get { return new ValuePair<double, double>(VarPos.PolymorphismSpfCheckLimit, VarPos.PolymorphismSpfFailLimit); } }
        /// <summary>
        /// The in/del factors are plain doubles returned unchanged next to their limit pairs, not
        /// part of the pair.
        /// </summary>
        public double SurroundingSpfInDelFactor { get { return VarPos.SurroundingSpfInDelFactor; } }
        public ValuePair<double, double> SurroundingSpfLimits { get { return new ValuePair<double, double>(VarPos.SurroundingSpfCheckLimit, VarPos.SurroundingSpfFailLimit); } }
        public double SurroundingScoreInDelFactor { get { return VarPos.SurroundingScoreInDelFactor; } }
        public ValuePair<double, double> SurroundingScoreLimits { get { return new ValuePair<double, double>(VarPos.SurroundingScoreCheckLimit, VarPos.SurroundingScoreFailLimit); } }
        /// <summary>
        /// Derived from the dispensation setting: one less than the minimal number of constant
        /// peaks, and 0.
        /// </summary>
        public ValuePair<double, double> NrOfReferencePeaksLimits { get { return new ValuePair<double, double>(Dispensation.MinimalNumberOfConstantPeaks - 1, 0); } }
        public ValuePair<double, double> ReferencePeakPatternLimits { get { return new ValuePair<double, double>(VarPos.ReferencePeakPatternCheckLimit, VarPos.ReferencePeakPatternFailLimit); } }
        public double NumberOfSpfPercentageForOverallWarning { get { return VarPos.NumberOfSpfPercentageForOverallWarning; } }
        public double NumberOfSpfForOverallWarning { get { return VarPos.NumberOfSpfForOverallWarning; } }
        public ValuePair<double, double> QNormLimits { get { return new ValuePair<double, double>(General.QNormCheckLimit, General.QNormFailLimit); } }
        public ValuePair<double, double> QDropOffLimits { get { return new ValuePair<double, double>(General.QDropOffCheckLimit, General.QDropOffFailLimit); } }
        public ValuePair<double, double> SubstratePeaksLimits { get { return new ValuePair<double, double>(General.SubstratePeakCheckLimit, General.SubstratePeakFailLimit); } }
        public double SubstratePeakSNLimit { get { return General.SubstratePeakSNLimit; } }
        public ValuePair<double, double> MeanPeakWidthLimits { get { return new ValuePair<double, double>(General.MeanPeakWidthCheckLimit, General.MeanPeakWidthFailLimit); } }
        public ValuePair<double, double> DispensationErrorLimits { get { return new ValuePair<double, double>(General.DispensationErrorCheckLimit, General.DispensationErrorFailLimit); } }
        public ValuePair<double, double> MissingPeaksInCycleLimits { get { return new ValuePair<double, double>(General.MissingPeaksInCycleCheckLimit, General.MissingPeaksInCycleFailLimit); } }
        public ValuePair<double, double> OverallBaselineDriftLimits { get { return new ValuePair<double, double>(General.OverallBaselineDriftCheckLimit, General.OverallBaselineDriftFailLimit); } }
        /// <summary>
        /// The stringency factor lists and levels are returned exactly as the settings give them,
        /// without the conversion applied to curves.
        /// </summary>
        public List<double> NormalizationStringencyFactors { get { return VarPos.NormalizationStringencyFactors; } }
        public List<double> PatternStringencyFactors { get { return VarPos.PatternStringencyFactors; } }
        public StringencyValue PatternDeviationStringencyLevel { get { return VarPos.PatternDeviationStringencyLevel; } }
        public StringencyValue NormalizationDeviationStringencyLevel { get { return VarPos.NormalizationDeviationStringencyLevel; } }
        public double MissingPeaksInCycleDetectionLimit { get { return General.MissingPeaksInCycleDetectionLimit; } }
        public double MinNoiseFactorType1 { get { return General.MinNoiseFactorType1; } }
        public double MinNoiseFactorType2 { get { return General.MinNoiseFactorType2; } }
        public double MinHeightFactor { get { return General.MinHeightFactor; } }
        /// <summary>
        /// The ignore flags and SaveIgnoredWarnings are general settings passed through as they
        /// are.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal { get { return General.IgnoreHighPreSequencingSignal; } }
        public bool SaveIgnoredWarnings { get { return General.SaveIgnoredWarnings; } }
        public bool IgnoreLowSignalToNoiseRatio { get { return General.IgnoreLowSignalToNoiseRatio; } }
        public bool IgnoreInitialBaselineDrift { get { return General.IgnoreInitialBaselineDrift; } }
        public bool IgnorePossibleDispensationErrors { get { return General.IgnorePossibleDispensationErrors; } }
        public bool IgnoreWidePeaks { get { return General.IgnoreWidePeaks; } }

        // Frequency calculation
        public double PolymorphismSignalToNoiseLimit { get { return Aq.PolymorphismSignalToNoiseLimit; } }
        public bool UseAlternativeHomopolymerFrequencyCalculation { get { return Aq.UseAlternativeHomopolymerFrequencyCalculation; } }
        public int HomopolymerMultiplicity { get { return Aq.HomopolymerMultiplicity; } }
        /// <summary>
        /// The count of insufficient-data dispensations comes from the general settings, while the
        /// matching warning percentage comes from the AQ settings.
        /// </summary>
        public int NrOfInsufficientDataDispensations { get { return General.NrOfInsufficientDataDispensations; } }
        public double InsufficientDataWarningPercentage { get { return Aq.InsufficientDataWarningPercentage; } }
        public double PeakDetectionLimit { get { return VarPos.PeakDetectionLimit; } }
        public double AnalyzableTemplateSNLimit { get { return VarPos.AnalyzableTemplateSNLimit; } }

        /// <summary>
        /// This is the only value read from the AQ method settings, and it is read directly rather
        /// than through one of the accessors.
        /// </summary>
        public bool PeakStatistics { get { return AQMethodApplicationScopedParameters.Value.PeakStatistics; } }

        /// <summary>
        /// Keys the seven stored values of a curve by 0 to 5 and then 1000, so that the last one
        /// covers every key above 5; null unless exactly seven values are stored.
        /// </summary>
        internal static List<KeyValuePair<int, double>> Curve(List<double> values)
        {
            // A null list, or any count other than seven, returns null; for example, six stored
            // values give null rather than a partial curve.
            if (values == null || values.Count != 7)
                return null;
            List<KeyValuePair<int, double>> curve = new List<KeyValuePair<int, double>>();
            // Worked example: stored values v0 to v6 become the pairs (0, v0), (1, v1) through (5,
            // v5), and then (1000, v6), in stored order.
            for (int i = 0; i < 7; i++)
                curve.Add(new KeyValuePair<int, double>(i < 6 ? i : 1000, values[i]));
            return curve;
        }
    }
}
