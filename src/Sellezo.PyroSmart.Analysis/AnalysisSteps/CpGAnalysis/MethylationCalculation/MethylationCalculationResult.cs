using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
    /// <summary>
    /// The result of the methylation calculation: the theoretical histogram whose CpG sites hold
    /// their methylation results.
    /// </summary>
    public class MethylationCalculationResult : FrequencyCalculationResult
    {
        public MethylationCalculationResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }
    }
}
