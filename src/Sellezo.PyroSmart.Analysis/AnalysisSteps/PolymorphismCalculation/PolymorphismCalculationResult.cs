using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation
{
    /// <summary>
    /// Holds result properties for <see cref="PolymorphismCalculationAnalysis"/>: the theoretical
    /// histogram whose polymorphisms hold their analysis results.
    /// </summary>
    public class PolymorphismCalculationResult : IAnalysisStepResult
    {
        private TheoreticalHistogram m_theoreticalHistogram;

        public PolymorphismCalculationResult(TheoreticalHistogram theoreticalHistogram)
        {
            m_theoreticalHistogram = theoreticalHistogram;
        }

        public TheoreticalHistogram TheoreticalHistogram
        {
            get { return m_theoreticalHistogram; }
            set { m_theoreticalHistogram = value; }
        }
    }
}
