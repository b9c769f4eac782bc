namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    ///
    /// Interface for default parameter provider.
    /// Add any extra parameters that you need in this analysis step 
    /// that is not part of ICalculateQualityDefaultParameterProvider.
    /// 
    public interface IComputeScaleAndDropOffDefaultParameterProvider
    {
        /// <summary>
        /// Upper bound on peak height for the scale and drop-off step.
        /// </summary>
        double MaxPeakHeight { get; }
    }
}
