/*
 * Parameters for the AQ frequency calculation, adding a switch for the alternative homopolymer
 * frequency calculation to the shared polymorphism calculation parameters.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    public class FrequencyCalculationParameters : PolymorphismCalculationParameters
    {
        private bool m_useAlternativeHomopolymerFrequencyCalculation;

        public FrequencyCalculationParameters(IFrequencyCalculationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            // With a null provider the switch stays false, and the null is still passed to the
            // base constructor.
            if (defaultParameters != null)
                m_useAlternativeHomopolymerFrequencyCalculation = defaultParameters.UseAlternativeHomopolymerFrequencyCalculation;
        }


        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return m_useAlternativeHomopolymerFrequencyCalculation; }
            set { m_useAlternativeHomopolymerFrequencyCalculation = value; }
        }

    }
}
