/*
 * Write-only settings for a GT analysis. Every member has only a setter, so callers can configure
 * a run but cannot read values back through this interface.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using Sellezo.PyroSmart.Utils;

    /// <summary>
    /// In GTAnalysisParameters, each setter here forwards into a step's parameter object rather
    /// than storing the value itself. The step objects must therefore exist before these are set.
    /// </summary>
    public interface ISetGTAnalysisMethodParameters:IAnalysisMethodParameters {
        int[] AnalyzePolymorphismIndices {
            set;
        }

        double APeakReductionFactor {
            set;
        }

        bool[] UserDefinedQualityPeaks {
            set;
        }

        bool[] UserDefinedScalePeaks {
            set;
        }
        bool SaveIgnoredWarnings {
            set;
        }

        bool IgnoreHighPreSequencingSignal {
            set;
        }

        bool IgnoreInitialBaselineDrift {
            set;
        }

        bool IgnoreLowSignalToNoiseRatio {
            set;
        }

        bool IgnorePossibleDispensationErrors {
            set;
        }

        bool IgnoreWidePeaks {
            set;
        }

        ValuePair<double, double> RluCutoffLimits {
            set;
        }

        StringencyValue GenotypeQualityStringencyLevel {
            set;
        }

        StringencyValue NormalizationDeviationStringencyLevel {
            set;
        }

        /// <summary>
        /// specific A nucleotide signal subtraction for every dispensation
        /// </summary>
        double[] NonSpecificSignalSubstraction {
            set;
        }
    }
}
