namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

    /// <summary>
    /// The defaults of every step of the GT analysis method, from which GTAnalysisParameters
    /// builds the parameters of each step.
    /// </summary>
    public interface IGTDefaultParameterProvider :
        IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider,
        IDetermineUseOfPeaksDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider,
        ICompensateTheoreticalHistogramDefaultParameterProvider,
        IGTCalculateQualityDefaultParameterProvider,
        IGenotypeCalculationDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider {
    }
}
