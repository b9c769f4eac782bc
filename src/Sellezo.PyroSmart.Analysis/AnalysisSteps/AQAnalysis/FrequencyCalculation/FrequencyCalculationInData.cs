using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// The input to the frequency calculation.
    /// </summary>
    public class FrequencyCalculationInData : PolymorphismCalculationInData
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram</param>
        /// <param name="peakProperties">Peak properties for a corresponing sequence</param>
        public FrequencyCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        }
    }
}
