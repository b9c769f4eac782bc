namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    ///
    /// Interface for default parameter provider.
    /// Creating the theoretical histogram has no default parameters of its own.
    ///
    public interface ICreateTheoreticalHistogramDefaultParameterProvider
    {
    }
}
