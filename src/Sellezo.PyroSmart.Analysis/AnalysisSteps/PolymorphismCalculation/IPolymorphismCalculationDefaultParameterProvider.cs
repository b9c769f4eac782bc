namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation
{
    ///
    /// Interface for default parameter provider.
    /// Add any extra parameters that you need in this analysis step 
    /// that is not part of ICalculateQualityDefaultParameterProvider.
    /// 
    public interface IPolymorphismCalculationDefaultParameterProvider
    {
        /// <summary>
        /// A single limit here, whereas the quality step uses a pair of limits.
        /// </summary>
        double PolymorphismSignalToNoiseLimit { get; } //F:AnalysisSteps.PolymorphismCalculation.DefaultPolymorphismSignalToNoiseLimit,3.0

        /// <summary>
        /// F:AnalysisSteps.PolymorphismCalculation.UseAlternativeHomopolymerFrequencyCalculation,true
        /// </summary>
        bool UseAlternativeHomopolymerFrequencyCalculation { get; }

        /// <summary>
        /// F:AnalysisSteps.PolymorphismCalculation.HomopolymerFrequencyMinimumNumber,5
        /// </summary>
        int HomopolymerMultiplicity { get; }

        int NrOfInsufficientDataDispensations { get; } //F:AnalysisSteps.PolymorphismCalculation.NrOfInsufficientDataDispensations,20
        /// <summary>
        /// Taken from the VariablePositionCalculateQuality section, not from this step's section.
        /// </summary>
        double InsufficientDataWarningPercentage { get; }  //F:AnalysisSteps.VariablePositionCalculateQuality.InsufficientDataWarningPercentage,60

        double PeakDetectionLimit { get; } //F:AnalysisSteps.SignalLevelCalculation.PeakDetectionLimit,2.0
        /// <summary>
        /// Read from the Workflow section.
        /// </summary>
        double AnalyzableTemplateSNLimit { get; } //F:AnalysisSteps.Workflow.AnalyzableTemplateSNLimit,1.4

    }
}
