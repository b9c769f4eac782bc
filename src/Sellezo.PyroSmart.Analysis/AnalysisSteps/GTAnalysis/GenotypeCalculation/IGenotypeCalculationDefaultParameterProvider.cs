using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    /// <summary>
    /// Interface for the default parameter provider of the genotype calculation; it needs no
    /// parameters beyond those of every polymorphism calculation.
    /// </summary>
    public interface IGenotypeCalculationDefaultParameterProvider : IPolymorphismCalculationDefaultParameterProvider
    {
    }
}
