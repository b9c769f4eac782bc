/*
 * Parameters for genotype calculation: it adds nothing and passes the default provider unchanged
 * to the polymorphism-calculation base class.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    public class GenotypeCalculationParameters : PolymorphismCalculationParameters
    {
        public GenotypeCalculationParameters(IGenotypeCalculationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        { }
    }
}
