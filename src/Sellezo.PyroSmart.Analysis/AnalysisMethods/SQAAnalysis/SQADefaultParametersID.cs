/*
 * Maps every default value the SQA steps ask for onto one of four ID settings singletons: initial
 * steps, general, SQA and user SQA. The peak statistics switch is read from the SQA method
 * settings. Each property is a pass-through that caches nothing, so a changed setting is seen on
 * the next read. SQAAnalysisParameters copies two values, the A-peak reduction factor and the peak
 * statistics switch, when it is built. Only the user-scoped singleton supplies the reduction
 * factor, the shift compensation switches, the quality window size and the RLU cutoff limits.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// Provides the default SQA analysis parameters of ID instruments from the application
    /// settings: the initial steps' and the general quality settings, the SQA settings and the
    /// user's SQA settings. Every value is read from its settings each time it is asked for.
    /// </summary>
    public class SQADefaultParametersID : ISQADefaultParameterProvider
    {
        /// <summary>
        /// Each of the four properties fetches its singleton's Value on every access instead of
        /// keeping it in a field.
        /// </summary>
        private static InitialStepsApplicationScopedParametersID Initial { get { return InitialStepsApplicationScopedParametersID.Value; } }
        private static GeneralApplicationScopedParametersID General { get { return GeneralApplicationScopedParametersID.Value; } }
        private static SQAApplicationScopedParametersID Sqa { get { return SQAApplicationScopedParametersID.Value; } }
        private static SQAUserScopedAnalysisSpecificParametersID User { get { return SQAUserScopedAnalysisSpecificParametersID.Value; } }

        #region IMeasureBaseLineDefaultParameterProvider, IPeakCharacterisationDefaultParameterProvider

        /// <summary>
        /// The baseline and peak characterisation defaults all come from the initial steps
        /// settings.
        /// </summary>
        public int DefaultIntervalLength { get { return Initial.DefaultIntervalLength; } }
        public int StartMoment { get { return Initial.StartMoment; } }
        public int StopMoment { get { return Initial.StopMoment; } }
        public int BaselineDriftInterpolationRange { get { return Initial.BaselineDriftInterpolationRange; } }
        public int IntegrationInterval { get { return Initial.IntegrationInterval; } }
        public double SignalToNoiseLimit { get { return Initial.SignalToNoiseLimit; } }
        public double EndFactor { get { return Initial.EndFactor; } }

        #endregion

        #region ISQACompensateAndClassifyDefaultParameterProvider

        /// <summary>
        /// These three come from the user's settings. SQAAnalysisParameters copies the reduction
        /// factor once, and its setters can override the shift switches per run.
        /// </summary>
        public double APeakReductionFactor { get { return User.APeakReductionFactor; } }
        public bool PlusShiftCompensation { get { return User.PlusShiftCompensation; } }
        public bool MinusShiftCompensation { get { return User.MinusShiftCompensation; } }
        /// <summary>
        /// The compensation levels and the classification tuning come from the SQA application
        /// settings.
        /// </summary>
        public int PlusShiftCompLevel { get { return Sqa.PlusShiftCompLevel; } }
        public int MinusShiftCompLevel { get { return Sqa.MinusShiftCompLevel; } }
        public double OnePeakLimit { get { return Sqa.OnePeakLimit; } }
        public int WindowStep { get { return Sqa.WindowStep; } }
        public int HighPeakFactor { get { return Sqa.HighPeakFactor; } }
        public int GroupingWindowSize { get { return Sqa.GroupingWindowSize; } }
        public int MaxPeakMult { get { return Sqa.MaxPeakMult; } }
        public int NrOfDispsFirstInterval { get { return Sqa.NrOfDispsFirstInterval; } }
        public double ShiftPercentage { get { return Sqa.ShiftPercentage; } }

        /// <summary>
        /// The normalised signal expected of 1, 2, 3 ... bases.
        /// </summary>
        public List<double> ClassificationLevels { get { return Sqa.ClassificationLevels; } }

        /// <summary>
        /// Read from the general settings, while the matching warning percentage on the next line
        /// comes from the SQA settings.
        /// </summary>
        public int NrOfInsufficientDataDispensations { get { return General.NrOfInsufficientDataDispensations; } }
        public double InsufficientDataWarningPercentage { get { return Sqa.InsufficientDataWarningPercentage; } }
        public double AnalyzableTemplateSNLimit { get { return Sqa.AnalyzableTemplateSNLimit; } }

        #endregion

        #region ICalculateQualityDefaultParameterProvider

        /// <summary>
        /// The limit pairs are (check limit, fail limit).
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits { get { return new ValuePair<double, double>(General.SubstratePeakCheckLimit, General.SubstratePeakFailLimit); } }
        public double SubstratePeakSNLimit { get { return General.SubstratePeakSNLimit; } }
        /// <summary>
        /// Each read builds a new pair from two separate settings, check limit first, as they stand
        /// at that moment.
        /// </summary>
        public ValuePair<double, double> MeanPeakWidthLimits { get { return new ValuePair<double, double>(General.MeanPeakWidthCheckLimit, General.MeanPeakWidthFailLimit); } }
        public ValuePair<double, double> DispensationErrorLimits { get { return new ValuePair<double, double>(General.DispensationErrorCheckLimit, General.DispensationErrorFailLimit); } }
        public ValuePair<double, double> MissingPeaksInCycleLimits { get { return new ValuePair<double, double>(General.MissingPeaksInCycleCheckLimit, General.MissingPeaksInCycleFailLimit); } }
        /// <summary>
        /// The only limit pair taken from the SQA settings; the other pairs above come from the
        /// general settings.
        /// </summary>
        public ValuePair<double, double> OverallBaselineDriftLimits { get { return new ValuePair<double, double>(Sqa.OverallBaselineDriftCheckLimit, Sqa.OverallBaselineDriftFailLimit); } }
        /// <summary>
        /// Built from the user's settings. SQAAnalysisParameters.RluCutoffLimits can replace it per
        /// run.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits { get { return new ValuePair<double, double>(User.RluCutoffCheckLimit, User.RluCutoffFailLimit); } }
        public double MissingPeaksInCycleDetectionLimit { get { return General.MissingPeaksInCycleDetectionLimit; } }
        /// <summary>
        /// The noise and height factors and the Ignore switches below come from the general
        /// settings.
        /// </summary>
        public double MinNoiseFactorType1 { get { return General.MinNoiseFactorType1; } }
        public double MinNoiseFactorType2 { get { return General.MinNoiseFactorType2; } }
        public double MinHeightFactor { get { return General.MinHeightFactor; } }
        public bool IgnoreHighPreSequencingSignal { get { return General.IgnoreHighPreSequencingSignal; } }
        public bool SaveIgnoredWarnings { get { return General.SaveIgnoredWarnings; } }
        public bool IgnoreLowSignalToNoiseRatio { get { return General.IgnoreLowSignalToNoiseRatio; } }
        public bool IgnoreInitialBaselineDrift { get { return General.IgnoreInitialBaselineDrift; } }
        public bool IgnorePossibleDispensationErrors { get { return General.IgnorePossibleDispensationErrors; } }
        public bool IgnoreWidePeaks { get { return General.IgnoreWidePeaks; } }

        #endregion

        #region ISQACalculateQualityDefaultParameterProvider

        /// <summary>
        /// No setting of its own: the homopolymer warning goes with stringent homopolymer scoring.
        /// </summary>
        public bool HomopolymerWarningOn { get { return Sqa.StringentHomopolymerScoringOn; } }
        /// <summary>
        /// Reads the same setting as HomopolymerWarningOn above, so the two always agree.
        /// </summary>
        public bool StringentHomopolymerScoringOn { get { return Sqa.StringentHomopolymerScoringOn; } }
        /// <summary>
        /// Each warning switch and the minimum peak count are read from the SQA settings.
        /// </summary>
        public bool WidePeaksWarningOn { get { return Sqa.WidePeaksWarningOn; } }
        public bool SpuriousPeaksWarningOn { get { return Sqa.SpuriousPeaksWarningOn; } }
        public bool DispErrorWarningOn { get { return Sqa.DispErrorWarningOn; } }
        public bool RPHWarningOn { get { return Sqa.RPHWarningOn; } }
        public bool InitialBaselineWarningOn { get { return Sqa.InitialBaselineWarningOn; } }
        public bool PeakHeightVarWarningOn { get { return Sqa.PeakHeightVarWarningOn; } }
        public bool SPFWarningOn { get { return Sqa.SPFWarningOn; } }
        public bool SNWarningOn { get { return Sqa.SNWarningOn; } }
        public bool BackgroundWarningOn { get { return Sqa.BackgroundWarningOn; } }
        public bool WarningDetectionOn { get { return Sqa.WarningDetectionOn; } }
        public int MinNoOfPeaksAllowed { get { return Sqa.MinNoOfPeaksAllowed; } }
        /// <summary>
        /// The only quality value in this group taken from the user's settings;
        /// SQAAnalysisParameters.QualityWindowSize can override it per run.
        /// </summary>
        public int QualityWindowSize { get { return User.QualityWindowSize; } }
        /// <summary>
        /// The SFP limit lists, like ClassificationLevels, are handed on as the settings return
        /// them, with no copy made here.
        /// </summary>
        public List<double> DefaultUpperSFPLimits { get { return Sqa.DefaultUpperSFPLimits; } }
        public List<double> DefaultLowerSFPLimits { get { return Sqa.DefaultLowerSFPLimits; } }
        public List<double> AdjustedUpperSFPLimits { get { return Sqa.AdjustedUpperSFPLimits; } }
        public List<double> AdjustedLowerSFPLimits { get { return Sqa.AdjustedLowerSFPLimits; } }

        #endregion

        #region IPeakStatisticsDefaultParameterProvider

        /// <summary>
        /// Read from the SQA method settings, which ID and Q24 both use, not from an ID-specific
        /// settings class.
        /// </summary>
        public bool PeakStatistics { get { return SQAMethodApplicationScopedParameters.Value.PeakStatistics; } }

        #endregion
    }
}
