using System;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// Write-only view of the CpG analysis settings. Every member has only a setter, so a caller
    /// holding this interface can assign values but cannot read them back through it. Reading needs
    /// another type, such as IAnalysisMethodParameters or the implementing class. The array members
    /// are replaced as a whole on each assignment. Nothing here checks array lengths, limit order
    /// or value ranges, so any such rule belongs to the implementing class or the analyzer.
    /// </summary>
    public interface ISetCpGAnalysisMethodParameters : IAnalysisMethodParameters
    {
        // Controls bisulfite conversion control A peak based on range
        ValuePair<Double, Double> BisulfiteConversionControlLimits { set; }

        // Indicates if A peaks should be identified by the analyzer or user
        Boolean[] UserDefinedBisulfiteControls { set; }

        // Indicates if C peack should be identified by the analyzer or user
        Boolean[] UserDefinedQualityPeaks { set; }

        // Indicates if scale peaks should be identified by the analyzer or user
        Boolean[] UserDefinedScalePeaks { set; }

        // Indicates peak indices, which can be analyzed to check for SNPs/Poly
        Int32[] AnalyzePolymorphismIndices { set; }

        // Indicates the reduction factor for A peak height
        Double APeakReductionFactor { set; }

        // Specifies if ignored warnings should be saved
        Boolean SaveIgnoredWarnings { set; }

        // Specifies if High pre-sequence signal should be detected
        Boolean IgnoreHighPreSequencingSignal { set; }

        // Specifies if Initial baseline drift should be detected
        Boolean IgnoreInitialBaselineDrift { set; }

        // Specifies if Low signal-to-noise should be detected
        Boolean IgnoreLowSignalToNoiseRatio { set; }

        // Specifies if Call base error should be detected
        Boolean IgnorePossibleDispensationErrors { set; }

        // Specifies if Wide peaks should be detected
        Boolean IgnoreWidePeaks { set; }

        // Specifies the high and low RLU control limits
        ValuePair<Double, Double> RLUCutOffLimits { set; }

        // Oligo pattern deviation stringency level
        StringencyValue PatternDeviationStringencyLevel { set; }

        // Signal normalization deviation stringency level
        StringencyValue NormalizationDeviationStringencyLevel { set; }

        // Specifies if the signal has to be adjusted for unspecific/background signal
        Double[] NonSpecificSignalSubstraction { set; }
    }
}
