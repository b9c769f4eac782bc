using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// The result of the frequency calculation: the theoretical histogram whose polymorphisms
    /// hold their frequency results.
    /// </summary>
    public class FrequencyCalculationResult : PolymorphismCalculationResult
    {
        public FrequencyCalculationResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }
    }
}
