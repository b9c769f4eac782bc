using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    /// <summary>
    /// This result class contains an analyzed theoretical histogram.
    /// </summary>
    public class GenotypeCalculationResult : PolymorphismCalculationResult
    {
        /// <summary>
        /// Initializes a new instance of the <typeparam refid="GenotypeCalculationResult"/> class.
        /// </summary>
        /// <param name="theoreticalHistogram">
        /// The analyzed theoretical histogram.
        /// </param>
        public GenotypeCalculationResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }
    }
}
