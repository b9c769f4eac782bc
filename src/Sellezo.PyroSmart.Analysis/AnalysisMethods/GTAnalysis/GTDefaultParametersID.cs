/*
 * Answers the default-value requests of the GT analysis steps and of GT dispensation order
 * generation by reading shared settings objects through their static Value members. Each getter
 * draws on one settings holder: the initial-step, variable-position, general or GT application
 * settings of the ID variant, the GT user settings for analysis or for dispensation, or the GT
 * method settings. Paired limits are built into a new ValuePair, with the check or uncertain limit
 * first and the fail limit second. GetCurve rebuilds stored curves. Most getters pass a setting
 * straight through, and NrOfReferencePeaksLimits holds the only arithmetic.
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
    /// generation for the ID (96-well) instrument, read from the settings on each access.
    /// </summary>
    public class GTDefaultParametersID : IGTDefaultParameterProvider, IGTDispensationOrderGenerationDefaultParameterProvider
    {
        #region IMeasureBaseLineDefaultParameterProvider, IPeakCharacterisationDefaultParameterProvider

        /// <summary>
        /// All seven values in this group come from the initial-step settings of the ID variant and
        /// pass through unchanged.
        /// </summary>
        public int DefaultIntervalLength
        {
            get { return InitialStepsApplicationScopedParametersID.Value.DefaultIntervalLength; }
        }

        public int StartMoment
        {
            get { return InitialStepsApplicationScopedParametersID.Value.StartMoment; }
        }

        public int StopMoment
        {
            get { return InitialStepsApplicationScopedParametersID.Value.StopMoment; }
        }

        public int BaselineDriftInterpolationRange
        {
            get { return InitialStepsApplicationScopedParametersID.Value.BaselineDriftInterpolationRange; }
        }

        public int IntegrationInterval
        {
            get { return InitialStepsApplicationScopedParametersID.Value.IntegrationInterval; }
        }

        public double SignalToNoiseLimit
        {
            get { return InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit; }
        }

        public double EndFactor
        {
            get { return InitialStepsApplicationScopedParametersID.Value.EndFactor; }
        }

        #endregion

        #region IDetermineUseOfPeaks-, IComputeScaleAndDropOff-, ICompensateTheoreticalHistogramDefaultParameterProvider

        /// <summary>
        /// Defaults for peak usage, scaling and compensation, mostly taken from the
        /// variable-position settings.
        /// </summary>
        public double MaxPeakHeight
        {
            get { return VarPosApplicationScopedParametersID.Value.MaxPeakHeight; }
        }

        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return VarPosApplicationScopedParametersID.Value.NrOfIncludedQualityPeaksAfterVariableRegion; }
        }

        public int MinimumNumberOfPeaksInWindow
        {
            get { return VarPosApplicationScopedParametersID.Value.MinimumNumberOfPeaksInWindow; }
        }

        /// <summary>
        /// Unlike its neighbours, this default comes from the GT user-scoped analysis settings, not
        /// from the variable-position ones.
        /// </summary>
        public double APeakReductionFactor
        {
            get { return GTUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor; }
        }

        /// <summary>
        /// Converted through GetCurve, so a stored list of any length other than seven yields null
        /// instead of a curve.
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get { return GetCurve(VarPosApplicationScopedParametersID.Value.CompressionCurves); }
        }

        #endregion

        #region IGTCalculateQualityDefaultParameterProvider

        /// <summary>
        /// Uncertain limit first and fail limit second, the same order as QScoreLimits and
        /// PolymorphismSignalToNoiseLimits.
        /// </summary>
        public ValuePair<double, double> QDiffLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersID.Value.QDiffUncertainLimit, GTApplicationScopedParametersID.Value.QDiffFailLimit); }
        }

        /// <summary>
        /// Score limits in the same order: uncertain first, fail second.
        /// </summary>
        public ValuePair<double, double> QScoreLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersID.Value.QScoreUncertainLimit, GTApplicationScopedParametersID.Value.QScoreFailLimit); }
        }

        /// <summary>
        /// The list is returned as the settings property gives it; unlike the curves, nothing is
        /// rebuilt here.
        /// </summary>
        public List<double> GenotypingStringencyFactors
        {
            get { return VarPosApplicationScopedParametersID.Value.GenotypingStringencyFactors; }
        }

        public StringencyValue GenotypeQualityStringencyLevel
        {
            get { return VarPosApplicationScopedParametersID.Value.GenotypeQualityStringencyLevel; }
        }

        #endregion

        #region IVariablePositionCalculateQualityDefaultParameterProvider

        /// <summary>
        /// Both error-tolerance curves come from the GT application settings and go through
        /// GetCurve, so each call returns either a newly built list or null.
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get { return GetCurve(GTApplicationScopedParametersID.Value.LowerPeakErrorToleranceCurves); }
        }

        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get { return GetCurve(GTApplicationScopedParametersID.Value.HigherPeakErrorToleranceCurves); }
        }

        /// <summary>
        /// Built from the two SNP signal-to-noise settings; the single SNPSignalToNoiseLimit
        /// further down feeds PolymorphismSignalToNoiseLimit instead.
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersID.Value.SNPSignalToNoiseUncertainLimit, GTApplicationScopedParametersID.Value.SNPSignalToNoiseFailLimit); }
        }

        /// <summary>
        /// Check limit first and fail limit second, like every Check/Fail pair built in this class.
        /// </summary>
        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get { return new ValuePair<double, double>(GTApplicationScopedParametersID.Value.NormalizationDeviationCheckLimit, GTApplicationScopedParametersID.Value.NormalizationDeviationFailLimit); }
        }

        public ValuePair<double, double> TemplateSNDeviationLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.TemplateSNDeviationCheckLimit, VarPosApplicationScopedParametersID.Value.TemplateSNDeviationFailLimit); }
        }

        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersID.Value.PolymorphismSpfFailLimit); }
        }

        /// <summary>
        /// A plain factor read next to the SurroundingSpfLimits pair; the two are not combined
        /// here.
        /// </summary>
        public double SurroundingSpfInDelFactor
        {
            get { return VarPosApplicationScopedParametersID.Value.SurroundingSpfInDelFactor; }
        }

        public ValuePair<double, double> SurroundingSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersID.Value.SurroundingSpfFailLimit); }
        }

        public double SurroundingScoreInDelFactor
        {
            get { return VarPosApplicationScopedParametersID.Value.SurroundingScoreInDelFactor; }
        }

        public ValuePair<double, double> SurroundingScoreLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersID.Value.SurroundingScoreFailLimit); }
        }

        /// <summary>
        /// The only derived default: the first limit is one less than the minimal number of
        /// constant peaks from the GT dispensation settings, and the second is fixed at 0. For
        /// example, a minimum of 4 gives the pair (3, 0), and a minimum of 0 gives (-1, 0).
        /// </summary>
        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            get { return new ValuePair<double, double>((double)(GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1), 0d); }
        }

        /// <summary>
        /// These pattern limits come from the variable-position settings, while
        /// NrOfReferencePeaksLimits just above comes from the dispensation settings.
        /// </summary>
        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersID.Value.ReferencePeakPatternFailLimit); }
        }

        /// <summary>
        /// One percentage threshold and one count threshold, both read from the variable-position
        /// settings; this class does not combine them.
        /// </summary>
        public double NumberOfSpfPercentageForOverallWarning
        {
            get { return VarPosApplicationScopedParametersID.Value.NumberOfSpfPercentageForOverallWarning; }
        }

        public double NumberOfSpfForOverallWarning
        {
            get { return VarPosApplicationScopedParametersID.Value.NumberOfSpfForOverallWarning; }
        }

        /// <summary>
        /// Taken from the general application settings of the ID variant, unlike the GT-specific
        /// pairs above.
        /// </summary>
        public ValuePair<double, double> QNormLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.QNormCheckLimit, GeneralApplicationScopedParametersID.Value.QNormFailLimit); }
        }

        public ValuePair<double, double> QDropOffLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersID.Value.QDropOffFailLimit); }
        }

        public List<double> NormalizationStringencyFactors
        {
            get { return VarPosApplicationScopedParametersID.Value.NormalizationStringencyFactors; }
        }

        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParametersID.Value.NormalizationDeviationStringencyLevel; }
        }

        #endregion

        #region ICalculateQualityDefaultParameterProvider

        /// <summary>
        /// The quality defaults below come from the general application settings, except
        /// RluCutoffLimits.
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersID.Value.SubstratePeakFailLimit); }
        }

        public double SubstratePeakSNLimit
        {
            get { return GeneralApplicationScopedParametersID.Value.SubstratePeakSNLimit; }
        }

        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersID.Value.MeanPeakWidthFailLimit); }
        }

        public ValuePair<double, double> DispensationErrorLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersID.Value.DispensationErrorFailLimit); }
        }

        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleFailLimit); }
        }

        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersID.Value.OverallBaselineDriftFailLimit); }
        }

        /// <summary>
        /// Comes from the GT user analysis settings, the same holder as APeakReductionFactor, not
        /// from the general settings around it.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get { return new ValuePair<double, double>(GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit, GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit); }
        }

        /// <summary>
        /// A single detection value kept apart from the MissingPeaksInCycleLimits pair, read from
        /// the same general settings.
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            get { return GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleDetectionLimit; }
        }

        /// <summary>
        /// Three plain factors passed through from the general application settings.
        /// </summary>
        public double MinNoiseFactorType1
        {
            get { return GeneralApplicationScopedParametersID.Value.MinNoiseFactorType1; }
        }

        public double MinNoiseFactorType2
        {
            get { return GeneralApplicationScopedParametersID.Value.MinNoiseFactorType2; }
        }

        public double MinHeightFactor
        {
            get { return GeneralApplicationScopedParametersID.Value.MinHeightFactor; }
        }

        /// <summary>
        /// The five Ignore flags and SaveIgnoredWarnings are defaults only, and all of them are
        /// read from the general application settings.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get { return GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal; }
        }

        public bool SaveIgnoredWarnings
        {
            get { return GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings; }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            get { return GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio; }
        }

        public bool IgnoreInitialBaselineDrift
        {
            get { return GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift; }
        }

        public bool IgnorePossibleDispensationErrors
        {
            get { return GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors; }
        }

        public bool IgnoreWidePeaks
        {
            get { return GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks; }
        }

        #endregion

        #region IGenotypeCalculationDefaultParameterProvider, IPeakStatisticsDefaultParameterProvider

        /// <summary>
        /// A single limit for genotype calculation, separate from the SNP pair that
        /// PolymorphismSignalToNoiseLimits returns.
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            get { return GTApplicationScopedParametersID.Value.SNPSignalToNoiseLimit; }
        }

        /// <summary>
        /// Both homopolymer settings come from the GT application settings of the ID variant.
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return GTApplicationScopedParametersID.Value.UseAlternativeHomopolymerFrequencyCalculation; }
        }

        public int HomopolymerMultiplicity
        {
            get { return GTApplicationScopedParametersID.Value.HomopolymerMultiplicity; }
        }

        /// <summary>
        /// Read from the general settings, while its neighbours come from GT or variable-position
        /// settings.
        /// </summary>
        public int NrOfInsufficientDataDispensations
        {
            get { return GeneralApplicationScopedParametersID.Value.NrOfInsufficientDataDispensations; }
        }

        public double InsufficientDataWarningPercentage
        {
            get { return GTApplicationScopedParametersID.Value.InsufficientDataWarningPercentage; }
        }

        /// <summary>
        /// The peak detection and template signal-to-noise limits are variable-position values, not
        /// GT ones.
        /// </summary>
        public double PeakDetectionLimit
        {
            get { return VarPosApplicationScopedParametersID.Value.PeakDetectionLimit; }
        }

        public double AnalyzableTemplateSNLimit
        {
            get { return VarPosApplicationScopedParametersID.Value.AnalyzableTemplateSNLimit; }
        }

        /// <summary>
        /// The same flag name that GTAnalysisMethod.Run checks on its parameters; here it comes
        /// from the GT method settings.
        /// </summary>
        public bool PeakStatistics
        {
            get { return GTMethodApplicationScopedParameters.Value.PeakStatistics; }
        }

        #endregion

        #region IGTDispensationOrderGenerationDefaultParameterProvider

        /// <summary>
        /// Dispensation-order defaults: the first four come from the GT user dispensation settings,
        /// which carry no ID suffix, and the rest come from the GT application settings of the ID
        /// variant.
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
        }

        /// <summary>
        /// Returned as the raw string from the settings; this class does not parse it.
        /// </summary>
        public string PreferredBlankOrder
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder; }
        }

        /// <summary>
        /// The same setting from which NrOfReferencePeaksLimits derives its first limit.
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
            get { return GTApplicationScopedParametersID.Value.MaxReferencePeakMultiplicity; }
        }

        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return GTApplicationScopedParametersID.Value.MinPeakMultiplicityForDoubleDispensation; }
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return GTApplicationScopedParametersID.Value.MaxNrOfOutOfPhaseAlleles; }
        }

        public int DispensationOrderLengthWarningLimit
        {
            get { return GTApplicationScopedParametersID.Value.DispensationOrderLengthWarningLimit; }
        }

        public int LongOutOfPhaseStretchLimit
        {
            get { return GTApplicationScopedParametersID.Value.LongOutOfPhaseStretchLimit; }
        }

        public int NrOfUniqueDispensationInLongInDels
        {
            get { return GTApplicationScopedParametersID.Value.NrOfUniqueDispensationInLongInDels; }
        }

        public int InDelHomopolymerWarningLimit
        {
            get { return GTApplicationScopedParametersID.Value.InDelHomopolymerWarningLimit; }
        }

        #endregion

        /// <summary>
        /// Turns the seven stored values of a curve into points keyed 0 to 5 and 1000; null when
        /// the list is missing or of another length.
        /// </summary>
        private static List<KeyValuePair<int, double>> GetCurve(List<double> values)
        {
            // A missing list, or one with other than seven values, gives null rather than a
            // partial curve, and callers receive that null as the curve.
            if (values == null || values.Count != 7)
                return null;
            List<KeyValuePair<int, double>> curve = new List<KeyValuePair<int, double>>();
            // Example: stored values 1.0, 0.9, 0.8, 0.7, 0.6, 0.5, 0.4 become (0, 1.0), (1, 0.9)
            // through (5, 0.5), then (1000, 0.4), in that order, so the keys rise along the list.
            for (int i = 0; i < 6; i++)
                curve.Add(new KeyValuePair<int, double>(i, values[i]));
            curve.Add(new KeyValuePair<int, double>(1000, values[6]));
            // A new list is built on every call, so a caller that changes it alters neither the
            // settings nor other callers' curves.
            return curve;
        }
    }
}
