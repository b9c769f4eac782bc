using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The defaults of every step of the AQ analysis method, from which
    /// <see cref="AQAnalysisParameters"/> builds the step parameters.
    /// </summary>
    public interface IAQDefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider, IDetermineUseOfPeaksDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider, ICompensateTheoreticalHistogramDefaultParameterProvider,
        IAQCalculateQualityDefaultParameterProvider, IFrequencyCalculationDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider
    {
    }
}
