/*
 * Declares, as read-only properties, the parameter object of each step the AQ analysis runs, plus
 * a flag for peak statistics. It extends the general method parameters, so an implementation can
 * be passed wherever IAnalysisMethodParameters is expected.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The parameters of each step of the AQ analysis method, as <see cref="AQAnalysisMethod"/>
    /// reads them.
    /// </summary>
    public interface IAQAnalysisMethodParameters : IAnalysisMethodParameters
    {
        /// <summary>
        /// Only getters are declared here. A user's changes come in through the separate
        /// ISetAQAnalysisMethodParameters interface, whose setters have matching names.
        /// </summary>
        MeasureBaseLineParameters MeasureBaseLineParameters { get; }
        PeakCharacterisationParameters PeakCharacterisationParameters { get; }
        ParseSequenceParameters ParseSequenceParameters { get; }
        DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; }
        CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; }
        ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; }
        CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; }
        FrequencyCalculationParameters FrequencyCalculationParameters { get; }
        AQCalculateQualityParameters AQCalculateQualityParameters { get; }

        /// <summary>
        /// Gets whether the method runs the peak statistics step after the analysis.
        /// </summary>
        bool PeakStatistics { get; }
    }
}
