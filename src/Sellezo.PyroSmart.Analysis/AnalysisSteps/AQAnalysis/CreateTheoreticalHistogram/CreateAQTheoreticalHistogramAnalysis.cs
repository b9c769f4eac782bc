using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CreateTheoreticalHistogram
{
    /// <summary>
    /// Analysis that creates a theoretical histogram for AQ: the general one, whose static
    /// Calculate it inherits.
    /// </summary>
    public class CreateAQTheoreticalHistogramAnalysis : CreateTheoreticalHistogramAnalysis
    {
    }
}
