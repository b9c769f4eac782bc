/*
 * Describes a GT result as a settable genotype result plus a read-only scale factor.
 */
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    public interface IGTAnalysisResult : IAnalysisResult
    {
        GenotypeResult GenotypeResult { set; get; }

        double ScaleFactor { get; }
    }
}
