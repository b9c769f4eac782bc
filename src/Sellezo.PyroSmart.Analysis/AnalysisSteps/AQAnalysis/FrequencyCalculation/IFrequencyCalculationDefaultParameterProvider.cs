using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Interface for default parameter provider of the frequency calculation; its settings are
    /// those of the polymorphism calculation.
    /// </summary>
    public interface IFrequencyCalculationDefaultParameterProvider : IPolymorphismCalculationDefaultParameterProvider
    {
    }
}
