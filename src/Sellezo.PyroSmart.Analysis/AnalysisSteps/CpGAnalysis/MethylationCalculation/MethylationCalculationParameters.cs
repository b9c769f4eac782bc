using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
    /// <summary>
    /// Parameters of <see cref="MethylationCalculationAnalysis"/>: those of the frequency
    /// calculation.
    /// </summary>
    public class MethylationCalculationParameters : FrequencyCalculationParameters
    {
        public MethylationCalculationParameters(IMethylationCalculationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
        }
    }
}
