/*
 * Input bundle for the genotyping quality step: it adds no members and passes the run data,
 * theoretical histogram, filtered pyrogram, peak properties, scale/drop-off result and peak-use
 * result straight to the variable-position base class. All storage and access are inherited.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    public class GTCalculateQualityInData : VariablePositionCalculateQualityInData
    {
        public GTCalculateQualityInData(IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram,
            IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties, ComputeScaleAndDropOffResult computeScaleAndDropOffResult,
             DetermineUseOfPeaks.DetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties, computeScaleAndDropOffResult, determineUseOfPeaksResult)
        { }
    }
}
