/*
 * Carries the inputs of CpG quality grading: everything the AQ quality checks take, passed on to
 * the base constructor, plus the flags marking which dispensations are bisulfite treatment
 * controls, taken from the CpG peak-use result.
 */
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// Holds indata properties for <see cref="CpGCalculateQualityAnalysis"/>: those of the AQ
    /// quality checks and the bisulfite treatment controls in use.
    /// </summary>
    public class CpGCalculateQualityInData : AQCalculateQualityInData
    {
        public CpGCalculateQualityInData(IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram,
            IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties,
            ComputeScaleAndDropOffResult computeScaleAndDropOffResult, CpGDetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties,
                   computeScaleAndDropOffResult, determineUseOfPeaksResult)
        {
            // The array reference is assigned, not copied, so a change made through this property
            // or through the peak-use result shows in both.
            BisulfiteTreatmentControls = determineUseOfPeaksResult.BisulfiteTreatmentControls;
        }

        /// <summary>
        /// Indexed by dispensation; quality grading reads it only up to the shorter of this array
        /// and SignalValues.
        /// </summary>
        public bool[] BisulfiteTreatmentControls { get; set; }
    }
}
