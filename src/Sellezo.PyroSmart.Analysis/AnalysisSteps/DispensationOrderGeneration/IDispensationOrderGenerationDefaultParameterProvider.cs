namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    ///
    /// Interface for default parameter provider.
    /// Add any extra parameters that you need in this analysis step 
    /// that is not part of ICalculateQualityDefaultParameterProvider.
    /// 
    public interface IDispensationOrderGenerationDefaultParameterProvider
    {
        /// <summary>
        /// The trailing comments give the configuration key and its default value.
        /// </summary>
        int ShortestDistanceBetweenBlanks { get; } //F:AnalysisSteps.DispensationOrderGeneration.ShortestDistanceBetweenBlanks,10

        int MinimalNumberOfConstantPeaks { get; } //F:AnalysisSteps.DispensationOrderGeneration.MinimalNumberOfConstantPeaks,2
        int MaximalNumberOfTrailingConstantPeaks { get; } //F:AnalysisSteps.DispensationOrderGeneration.MaximalNumberOfTrailingConstantPeaks,3
        /// <summary>
        /// Read from the Workflow section rather than this step's own section.
        /// </summary>
        int MaxReferencePeakMultiplicity { get;  } //F:AnalysisSteps.Workflow.MaximumMultiplicityForReferencePeak,6

        int MinPeakMultiplicityForDoubleDispensation { get; } //F:AnalysisSteps.DispensationOrderGeneration.MinMultiplicityForDoubleDispensation,6
        
        int MaxNrOfOutOfPhaseAlleles { get; } //F:AnalysisSteps.DispensationOrderGeneration.MaximumNrOfOutOfPhaseAlleles,5
        int DispensationOrderLengthWarningLimit { get; } //F:AnalysisSteps.DispensationOrderGeneration.DispensationOrderLengthWarningLimit,250
        int LongOutOfPhaseStretchLimit { get; } //F:AnalysisSteps.DispensationOrderGeneration.LongOutOfPhaseStretchLimit,12
        int NrOfUniqueDispensationInLongInDels { get; } //F:AnalysisSteps.DispensationOrderGeneration.NrOfUniqueDispensationInLongInDels,5
        /// <summary>
        /// Shared with the variable-position quality provider, which declares the same key.
        /// </summary>
        int InDelHomopolymerWarningLimit { get; } //F:AnalysisSteps.DispensationOrderGeneration.InDelHomopolymerWarningLimit,3
        
    }
}
