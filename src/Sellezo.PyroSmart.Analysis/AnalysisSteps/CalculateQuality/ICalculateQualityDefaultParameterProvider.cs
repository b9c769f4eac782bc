/*
 * Exposes read-only default settings for a quality calculation step: paired double limits for
 * several measures, integer and double tuning values, and boolean switches. Each member has only a
 * getter, so consumers can read the defaults but cannot change them through this interface.
 */
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    public interface ICalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// Each limit is a ValuePair of two doubles, and this interface does not fix which of the
        /// two values is which.
        /// </summary>
        ValuePair<double, double> SubstratePeaksLimits { get; }
        double SubstratePeakSNLimit { get; }
        ValuePair<double, double> MeanPeakWidthLimits { get; }
        ValuePair<double, double> DispensationErrorLimits { get; }
        ValuePair<double, double> MissingPeaksInCycleLimits { get; }
        ValuePair<double, double> OverallBaselineDriftLimits { get; }
        ValuePair<double, double> RluCutoffLimits { get; }

        int IntegrationInterval { get; }
        int StopMoment { get; }
        double MissingPeaksInCycleDetectionLimit { get; }

        double MinNoiseFactorType1 { get; }
        double MinNoiseFactorType2 { get; }
        double MinHeightFactor { get; }
        bool IgnoreHighPreSequencingSignal { get; }

        bool SaveIgnoredWarnings { get; }
        bool IgnoreLowSignalToNoiseRatio { get; }
        bool IgnoreInitialBaselineDrift { get; }
        bool IgnorePossibleDispensationErrors { get; }
        bool IgnoreWidePeaks { get; }
    }
}
