namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    ///
    /// Interface for default parameter provider.
    /// Add any extra parameters that you need in this analysis step 
    /// that is not part of ICalculateQualityDefaultParameterProvider.
    /// 
    public interface IDetermineUseOfPeaksDefaultParameterProvider
    {
        /// <summary>
        /// F:AnalysisSteps.Workflow.MaxPeakHeight
        /// </summary>
        double MaxPeakHeight { get; }

        /// <summary>
        /// The same settings appear on the quality provider, so both steps can be served by one
        /// object.
        /// </summary>
        int NrOfIncludedQualityPeaksAfterVariableRegion { get; }
        int MinimumNumberOfPeaksInWindow { get; }        
    }
}
