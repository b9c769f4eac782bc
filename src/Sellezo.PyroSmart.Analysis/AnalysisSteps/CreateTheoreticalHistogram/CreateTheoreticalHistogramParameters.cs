namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    /// <summary>
    /// Parameters of <see cref="CreateTheoreticalHistogramAnalysis"/>; the histogram depends on
    /// the sequence and the dispensation order only, so there are none.
    /// </summary>
    public class CreateTheoreticalHistogramParameters : IAnalysisStepParameters
    {
        public CreateTheoreticalHistogramParameters()
        {
        }
    }
}
