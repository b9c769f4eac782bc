/*
 * Supplies default values for every CpG analysis step by implementing each step's
 * default-parameter provider interface on one class, so a single instance can be handed to any
 * step that asks for defaults. Each property forwards to one of several settings holders reached
 * through their static Value, and nothing is cached here, so each read reflects what the holder
 * returns at the moment of the call. Most thresholds are stored as separate check and fail numbers
 * and are joined here into a ValuePair, the check or uncertain limit first and the fail limit
 * second. Three curve settings stored as flat seven-number lists are reshaped into keyed lists.
 */
using System.Collections.Generic;

using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;


using Sellezo.PyroSmart.Utils;


namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// Holds no fields of its own, and its getters change nothing in this class, so two instances
    /// give the same answers and members can be read in any order.
    /// </summary>
    public class CpGDefaultParametersID:
		ICpGDefaultParameterProvider,
		IMeasureBaseLineDefaultParameterProvider,
		IPeakCharacterisationDefaultParameterProvider,
		IComputeScaleAndDropOffDefaultParameterProvider,
        ICreateTheoreticalHistogramDefaultParameterProvider,
        ICpGCalculateQualityDefaultParameterProvider,
        IAQCalculateQualityDefaultParameterProvider,
        IVariablePositionCalculateQualityDefaultParameterProvider,
        ICalculateQualityDefaultParameterProvider,
        ICpGDispensationOrderGenerationDefaultParameterProvider,
        IDispensationOrderGenerationDefaultParameterProvider,
        ICpGDetermineUseOfPeaksDefaultParameterProvider,
        IDetermineUseOfPeaksDefaultParameterProvider,
        ICompensateTheoreticalHistogramDefaultParameterProvider,
        IMethylationCalculationDefaultParameterProvider,
        IFrequencyCalculationDefaultParameterProvider,
        IPolymorphismCalculationDefaultParameterProvider,
        IParseSequenceDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider
    {
        #region DefaultParameterProviderMembers
        /// <summary>
        /// Interval, moment and drift values for the baseline and peak steps come from the
        /// initial-steps holder and pass through unchecked, so any ordering between StartMoment and
        /// StopMoment depends on what that holder stores.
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

        /// <summary>
        /// Distinct from PolymorphismSignalToNoiseLimit and PolymorphismSignalToNoiseLimits further
        /// down, which read CpG-specific settings rather than the initial-steps holder.
        /// </summary>
        public double SignalToNoiseLimit
        {
            get { return InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit; }
        }

        public double EndFactor
        {
            get { return InitialStepsApplicationScopedParametersID.Value.EndFactor; }
        }

        /// <summary>
        /// Read from the same analysis-specific holder that also supplies RluCutoffLimits and
        /// BisulfiteConversionControlLimits.
        /// </summary>
        public double APeakReductionFactor
        {
            get { return CpGUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor; }
        }

        /// <summary>
        /// Reshapes a flat list into keyed pairs: the first six values get keys 0 to 5 and the
        /// seventh gets key 1000. Stored values [a,b,c,d,e,f,g] become
        /// (0,a),(1,b),(2,c),(3,d),(4,e),(5,f),(1000,g). A null list or any count other than seven,
        /// such as six or eight, yields null rather than a partial list, so callers must handle
        /// null. A new list is built on each read, so changing the result leaves the stored setting
        /// untouched.
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                List<double> comprParams = VarPosApplicationScopedParametersID.Value.CompressionCurves;
                if (comprParams != null && comprParams.Count == 7)
                {
                    List<KeyValuePair<int,double>> compCurves = new List<KeyValuePair<int,double>>();
                    compCurves.Add(new KeyValuePair<int,double>(0, comprParams[0]));
                    compCurves.Add(new KeyValuePair<int, double>(1, comprParams[1]));
                    compCurves.Add(new KeyValuePair<int, double>(2, comprParams[2]));
                    compCurves.Add(new KeyValuePair<int, double>(3, comprParams[3]));
                    compCurves.Add(new KeyValuePair<int, double>(4, comprParams[4]));
                    compCurves.Add(new KeyValuePair<int, double>(5, comprParams[5]));
                    compCurves.Add(new KeyValuePair<int, double>(1000, comprParams[6]));
                    return compCurves;
                }
                return null;
            }
        }

        public double MaxPeakHeight
        {
            get { return VarPosApplicationScopedParametersID.Value.MaxPeakHeight; }
        }

        /// <summary>
        /// The four bisulfite control members come from the CpG holder and are passed through as
        /// single characters.
        /// </summary>
        public char ForwardBisulfiteControl
        {
            get { return CpGApplicationScopedParametersID.Value.ForwardBisulfiteControl; }
        }

        public char ReverseBisulfiteControl
        {
            get { return CpGApplicationScopedParametersID.Value.ReverseBisulfiteControl; }
        }

        public char ForwardBisulfiteControlPosition
        {
            get { return CpGApplicationScopedParametersID.Value.ForwardBisulfiteControlPosition; }
        }

        public char ReverseBisulfiteControlPosition
        {
            get { return CpGApplicationScopedParametersID.Value.ReverseBisulfiteControlPosition; }
        }

        /// <summary>
        /// Dispensation-order settings come from a separate holder; MinimalNumberOfConstantPeaks is
        /// also the basis of NrOfReferencePeaksLimits, so changing it moves that limit as well.
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
        }

        public string PreferredForwardBlankOrder
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.PreferredForwardBlankOrder; }
        }

        public string PreferredReverseBlankOrder
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.PreferredReverseBlankOrder; }
        }

        public int MinimalNumberOfConstantPeaks
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks; }
        }

        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks; }
        }

        /// <summary>
        /// Reference-peak, double-dispensation, out-of-phase and in/del warning limits pass
        /// straight through from the CpG holder as integers.
        /// </summary>
        public int MaxReferencePeakMultiplicity
        {
            get { return CpGApplicationScopedParametersID.Value.MaxReferencePeakMultiplicity; }
        }

        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return CpGApplicationScopedParametersID.Value.MinPeakMultiplicityForDoubleDispensation; }
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return CpGApplicationScopedParametersID.Value.MaxNrOfOutOfPhaseAlleles; }
        }

        public int DispensationOrderLengthWarningLimit
        {
            get { return CpGApplicationScopedParametersID.Value.DispensationOrderLengthWarningLimit; }
        }

        public int LongOutOfPhaseStretchLimit
        {
            get { return CpGApplicationScopedParametersID.Value.LongOutOfPhaseStretchLimit; }
        }

        public int NrOfUniqueDispensationInLongInDels
        {
            get { return CpGApplicationScopedParametersID.Value.NrOfUniqueDispensationInLongInDels; }
        }

        public int InDelHomopolymerWarningLimit
        {
            get { return CpGApplicationScopedParametersID.Value.InDelHomopolymerWarningLimit; }
        }

        /// <summary>
        /// Same seven-value conversion as CompressionCurves, but read from the CpG holder; a null
        /// list or one of the wrong length again gives null, and a fresh list is built per read.
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<double> comprParams = CpGApplicationScopedParametersID.Value.LowerPeakErrorToleranceCurves;
                if (comprParams != null && comprParams.Count == 7)
                {
                    List<KeyValuePair<int, double>> compCurves = new List<KeyValuePair<int, double>>();
                    compCurves.Add(new KeyValuePair<int, double>(0, comprParams[0]));
                    compCurves.Add(new KeyValuePair<int, double>(1, comprParams[1]));
                    compCurves.Add(new KeyValuePair<int, double>(2, comprParams[2]));
                    compCurves.Add(new KeyValuePair<int, double>(3, comprParams[3]));
                    compCurves.Add(new KeyValuePair<int, double>(4, comprParams[4]));
                    compCurves.Add(new KeyValuePair<int, double>(5, comprParams[5]));
                    compCurves.Add(new KeyValuePair<int, double>(1000, comprParams[6]));
                    return compCurves;
                }
                return null;
            }
        }

        /// <summary>
        /// Upper counterpart of LowerPeakErrorToleranceCurves with the identical key layout 0 to 5
        /// and 1000, so both curves line up key for key.
        /// </summary>
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<double> comprParams = CpGApplicationScopedParametersID.Value.HigherPeakErrorToleranceCurves;
                if (comprParams != null && comprParams.Count == 7)
                {
                    List<KeyValuePair<int, double>> compCurves = new List<KeyValuePair<int, double>>();
                    compCurves.Add(new KeyValuePair<int, double>(0, comprParams[0]));
                    compCurves.Add(new KeyValuePair<int, double>(1, comprParams[1]));
                    compCurves.Add(new KeyValuePair<int, double>(2, comprParams[2]));
                    compCurves.Add(new KeyValuePair<int, double>(3, comprParams[3]));
                    compCurves.Add(new KeyValuePair<int, double>(4, comprParams[4]));
                    compCurves.Add(new KeyValuePair<int, double>(5, comprParams[5]));
                    compCurves.Add(new KeyValuePair<int, double>(1000, comprParams[6]));
                    return compCurves;
                }
                return null;
            }
        }

        /// <summary>
        /// The uncertain limit goes first and the fail limit second, matching the check-then-fail
        /// order used by every other ValuePair member here.
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get { return new ValuePair<double, double>(CpGApplicationScopedParametersID.Value.CpGSignalToNoiseUncertainLimit, CpGApplicationScopedParametersID.Value.CpGSignalToNoiseFailLimit); }
        }

        public ValuePair<double, double> PatternDeviationLimits
        {
            get { return new ValuePair<double, double>(CpGApplicationScopedParametersID.Value.PatternDeviationCheckLimit, CpGApplicationScopedParametersID.Value.PatternDeviationFailLimit); }
        }

        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get { return new ValuePair<double, double>(CpGApplicationScopedParametersID.Value.NormalizationDeviationCheckLimit, CpGApplicationScopedParametersID.Value.NormalizationDeviationFailLimit); }
        }

        /// <summary>
        /// Template, polymorphism, surrounding and reference-pattern limits come from the
        /// variable-position holder; the InDel factors beside them are single numbers, not pairs.
        /// </summary>
        public ValuePair<double, double> TemplateSNDeviationLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.TemplateSNDeviationCheckLimit, VarPosApplicationScopedParametersID.Value.TemplateSNDeviationFailLimit); }
        }

        /// <summary>
        /// One of the two pairs drawn from the analysis-specific holder rather than an
        /// application-wide one; BisulfiteConversionControlLimits is the other.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get { return new ValuePair<double, double>(CpGUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit, CpGUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit); }
        }

        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersID.Value.PolymorphismSpfFailLimit); }
        }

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
        /// The only pair not read from stored limits: its first value is
        /// MinimalNumberOfConstantPeaks minus one, widened to double, and its second is fixed at 0.
        /// With MinimalNumberOfConstantPeaks = 4 the pair is (3.0, 0.0); with 0 it becomes (-1.0,
        /// 0.0), since nothing here clamps it.
        /// </summary>
        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            get { return new ValuePair<double, double>(CpGUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1, 0); }
        }

        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersID.Value.ReferencePeakPatternFailLimit); }
        }

        public double NumberOfSpfPercentageForOverallWarning
        {
            get { return VarPosApplicationScopedParametersID.Value.NumberOfSpfPercentageForOverallWarning; }
        }

        public double NumberOfSpfForOverallWarning
        {
            get { return VarPosApplicationScopedParametersID.Value.NumberOfSpfForOverallWarning; }
        }

        /// <summary>
        /// Limits taken from the general holder rather than a CpG-specific one, each combined as a
        /// check/fail pair.
        /// </summary>
        public ValuePair<double, double> QNormLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.QNormCheckLimit, GeneralApplicationScopedParametersID.Value.QNormFailLimit); }
        }

        public ValuePair<double, double> QDropOffLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersID.Value.QDropOffFailLimit); }
        }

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

        public ValuePair<double, double> BisulfiteConversionControlLimits
        {
            get { return new ValuePair<double, double>(CpGUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlCheckLimit, CpGUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlFailLimit); }
        }

        /// <summary>
        /// These factor lists are handed on as the holder returns them, with no count check or
        /// reshaping, unlike the curve members above.
        /// </summary>
        public List<double> NormalizationStringencyFactors
        {
            get { return VarPosApplicationScopedParametersID.Value.NormalizationStringencyFactors; }
        }

        public List<double> PatternStringencyFactors
        {
            get { return VarPosApplicationScopedParametersID.Value.PatternStringencyFactors; }
        }

        /// <summary>
        /// The stringency levels are returned as StringencyValue, alongside the factor lists read
        /// from the same holder just above.
        /// </summary>
        public StringencyValue PatternDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParametersID.Value.PatternDeviationStringencyLevel; }
        }

        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParametersID.Value.NormalizationDeviationStringencyLevel; }
        }

        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return VarPosApplicationScopedParametersID.Value.NrOfIncludedQualityPeaksAfterVariableRegion; }
        }

        public int MinimumNumberOfPeaksInWindow
        {
            get { return VarPosApplicationScopedParametersID.Value.MinimumNumberOfPeaksInWindow; }
        }

        public double PeakDetectionLimit
        {
            get { return VarPosApplicationScopedParametersID.Value.PeakDetectionLimit; }
        }

        public double AnalyzableTemplateSNLimit
        {
            get { return VarPosApplicationScopedParametersID.Value.AnalyzableTemplateSNLimit; }
        }

        /// <summary>
        /// Detection and noise factors come from the general holder as plain doubles, with no range
        /// check applied here.
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            get { return GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleDetectionLimit; }
        }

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
        /// Ignore and save switches come from the general holder and are read afresh on each
        /// access.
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

        /// <summary>
        /// Homopolymer settings come from the CpG holder, as single values with no conversion.
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return CpGApplicationScopedParametersID.Value.UseAlternativeHomopolymerFrequencyCalculation; }
        }

        public int HomopolymerMultiplicity
        {
            get { return CpGApplicationScopedParametersID.Value.HomopolymerMultiplicity; }
        }

        /// <summary>
        /// Despite its name, this reads the holder's CpGSignalToNoiseLimit; it is the single-value
        /// counterpart of the uncertain/fail pair in PolymorphismSignalToNoiseLimits.
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            get { return CpGApplicationScopedParametersID.Value.CpGSignalToNoiseLimit; }
        }

        /// <summary>
        /// The dispensation count comes from the general holder while the warning percentage below
        /// comes from the CpG holder, so the two are set in different places.
        /// </summary>
        public int NrOfInsufficientDataDispensations
        {
            get { return GeneralApplicationScopedParametersID.Value.NrOfInsufficientDataDispensations; }
        }

        public double InsufficientDataWarningPercentage
        {
            get { return CpGApplicationScopedParametersID.Value.InsufficientDataWarningPercentage; }
        }

        /// <summary>
        /// The only member read from CpGMethodApplicationScopedParameters; it shares its name with
        /// the PeakStatistics switch on ICpGAnalysisMethodParameters.
        /// </summary>
        public bool PeakStatistics
        {
            get { return CpGMethodApplicationScopedParameters.Value.PeakStatistics; }
        }

        #endregion
    }
}
