using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
    /// <summary>
    /// The input to the methylation calculation: the scaled theoretical histogram and the
    /// measured peaks.
    /// </summary>
    public class MethylationCalculationInData : FrequencyCalculationInData
    {
        public MethylationCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        }
    }
}
