using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The settings of an AQ analysis that a user changes from the defaults; each is handed on to
    /// the step parameters that use it.
    /// </summary>
    public interface ISetAQAnalysisMethodParameters : IAnalysisMethodParameters
    {
        int[] AnalyzePolymorphismIndices { set; }
        double APeakReductionFactor { set; }
        bool[] UserDefinedQualityPeaks { set; }
        bool[] UserDefinedScalePeaks { set; }
        bool SaveIgnoredWarnings { set; }
        bool IgnoreHighPreSequencingSignal { set; }
        bool IgnoreInitialBaselineDrift { set; }
        bool IgnoreLowSignalToNoiseRatio { set; }
        bool IgnorePossibleDispensationErrors { set; }
        bool IgnoreWidePeaks { set; }
        ValuePair<double, double> RluCutoffLimits { set; }
        StringencyValue NormalizationDeviationStringencyLevel { set; }
        StringencyValue PatternDeviationStringencyLevel { set; }
        double[] NonSpecificSignalSubstraction { set; }
    }
}
