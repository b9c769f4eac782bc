using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// Result of CpG quality grading over a theoretical histogram.
    /// </summary>
    public class CpGCalculateQualityResult : AQCalculateQualityResult
    {
        public CpGCalculateQualityResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }
    }
}
