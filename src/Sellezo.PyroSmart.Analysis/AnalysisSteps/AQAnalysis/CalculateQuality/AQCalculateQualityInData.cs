/*
 * Passes the AQ quality step's in data straight to the variable position quality in data; the
 * class adds no members or checks of its own.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    /// <summary>
    /// Holds indata properties for <see cref="AQCalculateQualityAnalysis"/>: those of every
    /// variable position analysis.
    /// </summary>
    public class AQCalculateQualityInData : VariablePositionCalculateQualityInData
    {
        /// <summary>
        /// All six arguments go to VariablePositionCalculateQualityInData in the same order, so any
        /// null handling or reading of the providers happens there.
        /// </summary>
        public AQCalculateQualityInData(IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram,
            IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties,
            ComputeScaleAndDropOffResult computeScaleAndDropOffResult, DetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties,
                   computeScaleAndDropOffResult, determineUseOfPeaksResult)
        {
        }
    }
}
