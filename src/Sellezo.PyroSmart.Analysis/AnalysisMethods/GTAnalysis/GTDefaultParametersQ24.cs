/*
 * Maps the analysis and dispensation-order default-parameter interfaces onto stored settings for
 * the Q24 instrument, so the GT analysis steps and the dispensation order generation get their
 * starting values from one object. Every property forwards to the Value of one of several settings
 * classes: initial-step, variable-position, GT, general and method settings, plus user-scoped
 * analysis and dispensation settings. Most limit properties combine two stored numbers into a new
 * ValuePair of (uncertain or check limit, fail limit) on each read. Curve properties pass seven
 * stored numbers through GetCurve. The instance keeps no state of its own, so its properties can
 * be read in any order and as often as needed.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis
{
    /// <summary>
    /// Supplies the default parameters of the GT analysis steps and of the GT dispensation order
    /// generation for the Q24 (24-well) instrument, read from the settings on each access.
    /// </summary>
    public class GTDefaultParametersQ24 : IGTDefaultParameterProvider, IGTDispensationOrderGenerationDefaultParameterProvider
    {
        #region IMeasureBaseLineDefaultParameterProvider, IPeakCharacterisationDefaultParameterProvider

        /// <summary>
        /// This group reads only the initial-steps Q24 settings, and each value is handed back as
        /// stored, with no range check or conversion here.
        /// </summary>
        public int DefaultIntervalLength
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength; }
        }

        public int StartMoment
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.StartMoment; }
        }

        public int StopMoment
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.StopMoment; }
        }

        public int BaselineDriftInterpolationRange
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.BaselineDriftInterpolationRange; }
        }

        public int IntegrationInterval
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.IntegrationInterval; }
        }

        public double SignalToNoiseLimit
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit; }
        }

        public double EndFactor
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.EndFactor; }
        }

        #endregion

        #region IDetermineUseOfPeaks-, IComputeScaleAndDropOff-, ICompensateTheoreticalHistogramDefaultParameterProvider

        /// <summary>
        /// The variable-position Q24 settings supply this group, except APeakReductionFactor, which
        /// reads the user-scoped analysis settings instead.
        /// </summary>
        public double MaxPeakHeight
        {
            get { return VarPosApplicationScopedParametersQ24.Value.MaxPeakHeight; }
        }

        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NrOfIncludedQualityPeaksAfterVariableRegion; }
        }

        public int MinimumNumberOfPeaksInWindow
        {
            get { return VarPosApplicationScopedParametersQ24.Value.MinimumNumberOfPeaksInWindow; }
        }

        /// <summary>
        /// Read from the user-scoped analysis settings rather than the application-scoped ones its
        /// neighbours use; RluCutoffLimits reads the same source.
        /// </summary>
        public double APeakReductionFactor
        {
            get { return GTUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor; }
        }

        /// <summary>
        /// A new list is built on every read, and it is null when the stored curve is missing or
        /// does not hold exactly seven values, so a caller must handle null.
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get { return GetCurve(VarPosApplicationScopedParametersQ24.Value.CompressionCurves); }
        }

        #endregion

        #region IGTCalculateQualityDefaultParameterProvider

        /// <summary>
        /// The first item is the uncertain limit and the second the fail limit; the pair is rebuilt
        /// on every read from two separate reads of the GT settings.
        /// </summary>
        public ValuePair<double, double> QDiffLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.QDiffUncertainLimit, GTApplicationScopedParametersQ24.Value.QDiffFailLimit); }
        }

        public ValuePair<double, double> QScoreLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.QScoreUncertainLimit, GTApplicationScopedParametersQ24.Value.QScoreFailLimit); }
        }

        public List<double> GenotypingStringencyFactors
        {
            get { return VarPosApplicationScopedParametersQ24.Value.GenotypingStringencyFactors; }
        }

        public StringencyValue GenotypeQualityStringencyLevel
        {
            get { return VarPosApplicationScopedParametersQ24.Value.GenotypeQualityStringencyLevel; }
        }

        #endregion

        #region IVariablePositionCalculateQualityDefaultParameterProvider

        /// <summary>
        /// Both tolerance curves come from the GT settings, not the variable-position settings that
        /// hold CompressionCurves, and follow the same seven-value rule of GetCurve, including the
        /// null result.
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get { return GetCurve(GTApplicationScopedParametersQ24.Value.LowerPeakErrorToleranceCurves); }
        }

        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get { return GetCurve(GTApplicationScopedParametersQ24.Value.HigherPeakErrorToleranceCurves); }
        }

        /// <summary>
        /// Pairs the SNP signal-to-noise uncertain and fail limits; PolymorphismSignalToNoiseLimit
        /// further down reads a third, single value from the same settings.
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.SNPSignalToNoiseUncertainLimit, GTApplicationScopedParametersQ24.Value.SNPSignalToNoiseFailLimit); }
        }

        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.NormalizationDeviationCheckLimit, GTApplicationScopedParametersQ24.Value.NormalizationDeviationFailLimit); }
        }

        public ValuePair<double, double> TemplateSNDeviationLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.TemplateSNDeviationCheckLimit, VarPosApplicationScopedParametersQ24.Value.TemplateSNDeviationFailLimit); }
        }

        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfFailLimit); }
        }

        public double SurroundingSpfInDelFactor
        {
            get { return VarPosApplicationScopedParametersQ24.Value.SurroundingSpfInDelFactor; }
        }

        public ValuePair<double, double> SurroundingSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersQ24.Value.SurroundingSpfFailLimit); }
        }

        public double SurroundingScoreInDelFactor
        {
            get { return VarPosApplicationScopedParametersQ24.Value.SurroundingScoreInDelFactor; }
        }

        public ValuePair<double, double> SurroundingScoreLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersQ24.Value.SurroundingScoreFailLimit); }
        }

        /// <summary>
        /// Derived rather than stored: the first item is MinimalNumberOfConstantPeaks minus one,
        /// read from the dispensation settings shared with the dispensation order generation, and
        /// the second item is always zero. For example a stored minimum of 3 gives (2.0, 0.0), and
        /// a minimum of 0 gives (-1.0, 0.0). The subtraction is done in int before the cast to
        /// double.
        /// </summary>
        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            get { return new ValuePair<double, double>((double)(GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1), 0d); }
        }

        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternFailLimit); }
        }

        public double NumberOfSpfPercentageForOverallWarning
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfPercentageForOverallWarning; }
        }

        public double NumberOfSpfForOverallWarning
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfForOverallWarning; }
        }

        /// <summary>
        /// This pair and QDropOffLimits come from the general Q24 settings, unlike the GT and
        /// variable-position sources of the other limits in this group.
        /// </summary>
        public ValuePair<double, double> QNormLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.QNormCheckLimit, GeneralApplicationScopedParametersQ24.Value.QNormFailLimit); }
        }

        public ValuePair<double, double> QDropOffLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersQ24.Value.QDropOffFailLimit); }
        }

        public List<double> NormalizationStringencyFactors
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NormalizationStringencyFactors; }
        }

        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NormalizationDeviationStringencyLevel; }
        }

        #endregion

        #region ICalculateQualityDefaultParameterProvider

        /// <summary>
        /// Most of this group reads the general Q24 settings; RluCutoffLimits is the one exception.
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersQ24.Value.SubstratePeakFailLimit); }
        }

        public double SubstratePeakSNLimit
        {
            get { return GeneralApplicationScopedParametersQ24.Value.SubstratePeakSNLimit; }
        }

        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthFailLimit); }
        }

        public ValuePair<double, double> DispensationErrorLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersQ24.Value.DispensationErrorFailLimit); }
        }

        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleFailLimit); }
        }

        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftFailLimit); }
        }

        /// <summary>
        /// Taken from the user-scoped analysis settings, the same source as APeakReductionFactor,
        /// with the check limit first and the fail limit second.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get { return new ValuePair<double, double>(GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit, GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit); }
        }

        public double MissingPeaksInCycleDetectionLimit
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleDetectionLimit; }
        }

        public double MinNoiseFactorType1
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType1; }
        }

        public double MinNoiseFactorType2
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType2; }
        }

        public double MinHeightFactor
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MinHeightFactor; }
        }

        /// <summary>
        /// These Ignore flags and SaveIgnoredWarnings are plain booleans forwarded from the general
        /// settings; nothing here combines or checks them against each other.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal; }
        }

        public bool SaveIgnoredWarnings
        {
            get { return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings; }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio; }
        }

        public bool IgnoreInitialBaselineDrift
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift; }
        }

        public bool IgnorePossibleDispensationErrors
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors; }
        }

        public bool IgnoreWidePeaks
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks; }
        }

        #endregion

        #region IGenotypeCalculationDefaultParameterProvider, IPeakStatisticsDefaultParameterProvider

        /// <summary>
        /// A single limit, distinct from the uncertain and fail pair returned by
        /// PolymorphismSignalToNoiseLimits.
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            get { return GTApplicationScopedParametersQ24.Value.SNPSignalToNoiseLimit; }
        }

        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return GTApplicationScopedParametersQ24.Value.UseAlternativeHomopolymerFrequencyCalculation; }
        }

        public int HomopolymerMultiplicity
        {
            get { return GTApplicationScopedParametersQ24.Value.HomopolymerMultiplicity; }
        }

        /// <summary>
        /// Read from the general settings, although its neighbours in this group read the GT or
        /// variable-position settings.
        /// </summary>
        public int NrOfInsufficientDataDispensations
        {
            get { return GeneralApplicationScopedParametersQ24.Value.NrOfInsufficientDataDispensations; }
        }

        public double InsufficientDataWarningPercentage
        {
            get { return GTApplicationScopedParametersQ24.Value.InsufficientDataWarningPercentage; }
        }

        public double PeakDetectionLimit
        {
            get { return VarPosApplicationScopedParametersQ24.Value.PeakDetectionLimit; }
        }

        public double AnalyzableTemplateSNLimit
        {
            get { return VarPosApplicationScopedParametersQ24.Value.AnalyzableTemplateSNLimit; }
        }

        /// <summary>
        /// Comes from the method-wide settings, which carry no instrument suffix, so the Q24 choice
        /// does not change it; its declared default there is false.
        /// </summary>
        public bool PeakStatistics
        {
            get { return GTMethodApplicationScopedParameters.Value.PeakStatistics; }
        }

        #endregion

        #region IGTDispensationOrderGenerationDefaultParameterProvider

        /// <summary>
        /// The first four values of this group come from the user-scoped dispensation settings; the
        /// rest read the GT Q24 settings.
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
        }

        /// <summary>
        /// Handed back as the stored string, with no parsing or validation here.
        /// </summary>
        public string PreferredBlankOrder
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder; }
        }

        /// <summary>
        /// Changing this stored value also moves the first item of NrOfReferencePeaksLimits, which
        /// is derived from it.
        /// </summary>
        public int MinimalNumberOfConstantPeaks
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks; }
        }

        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks; }
        }

        public int MaxReferencePeakMultiplicity
        {
            get { return GTApplicationScopedParametersQ24.Value.MaxReferencePeakMultiplicity; }
        }

        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return GTApplicationScopedParametersQ24.Value.MinPeakMultiplicityForDoubleDispensation; }
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return GTApplicationScopedParametersQ24.Value.MaxNrOfOutOfPhaseAlleles; }
        }

        public int DispensationOrderLengthWarningLimit
        {
            get { return GTApplicationScopedParametersQ24.Value.DispensationOrderLengthWarningLimit; }
        }

        public int LongOutOfPhaseStretchLimit
        {
            get { return GTApplicationScopedParametersQ24.Value.LongOutOfPhaseStretchLimit; }
        }

        public int NrOfUniqueDispensationInLongInDels
        {
            get { return GTApplicationScopedParametersQ24.Value.NrOfUniqueDispensationInLongInDels; }
        }

        public int InDelHomopolymerWarningLimit
        {
            get { return GTApplicationScopedParametersQ24.Value.InDelHomopolymerWarningLimit; }
        }

        #endregion

        /// <summary>
        /// Turns the seven stored values of a curve into points keyed 0 to 5 and 1000; null when
        /// the list is missing or of another length.
        /// </summary>
        private static List<KeyValuePair<int, double>> GetCurve(List<double> values)
        {
            // Any other length, such as six or eight values, rejects the whole curve instead of
            // cutting or padding it.
            if (values == null || values.Count != 7)
                return null;
            // A new list on every call, so a caller that changes the result leaves the stored
            // values list untouched.
            List<KeyValuePair<int, double>> curve = new List<KeyValuePair<int, double>>();
            // The first six values become points keyed 0 to 5 in order; stored values [a, b, c, d,
            // e, f, g] give (0, a), (1, b), (2, c), (3, d), (4, e), (5, f), then (1000, g).
            for (int i = 0; i < 6; i++)
                curve.Add(new KeyValuePair<int, double>(i, values[i]));
            // The seventh value is placed at key 1000, so the points stay in ascending key order
            // and the last one lies far beyond 5.
            curve.Add(new KeyValuePair<int, double>(1000, values[6]));
            return curve;
        }
    }
}
