using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
    /// <summary>
    /// Interface for default parameter provider of the methylation calculation, which takes the
    /// settings of the frequency calculation.
    /// </summary>
    public interface IMethylationCalculationDefaultParameterProvider : IFrequencyCalculationDefaultParameterProvider
    {
    }
}
