using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// The defaults of every step of the SQA analysis method.
    /// </summary>
    public interface ISQADefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider, ISQACompensateAndClassifyDefaultParameterProvider,
        ISQACalculateQualityDefaultParameterProvider, IPeakStatisticsDefaultParameterProvider
    {
        /// <summary>
        /// The factor the A peaks are reduced by, as the A analogue gives higher peaks.
        /// </summary>
        double APeakReductionFactor { get; }
    }
}
