using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// Write-only settings of a well's SQA analysis that each forward to a step's parameters.
    /// </summary>
    public interface ISetSQAAnalysisMethodParameters : IAnalysisMethodParameters
    {
        double APeakReductionFactor { set; }

        bool StrictHomopolymerScoring { set; }

        bool MinusShiftCompensationOn { set; }

        bool PlusShiftCompensationOn { set; }

        int QualityWindowSize { set; }

        /// <summary>
        /// Sets the known number of bases of each nucleotide dispensation, -1 where unknown; null
        /// when none is known.
        /// </summary>
        int[] KnownDispensations { set; }

        /// <summary>
        /// Sets the (check limit, fail limit) pair.
        /// </summary>
        ValuePair<double, double> RluCutoffLimits { set; }
    }
}
