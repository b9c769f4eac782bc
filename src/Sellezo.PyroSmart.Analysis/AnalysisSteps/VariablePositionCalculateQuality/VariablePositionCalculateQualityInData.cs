/*
 * Bundles the inputs the variable position quality checks read. The base class receives the
 * analyzed histogram, the filtered pyrogram and the peak properties, while this class keeps the
 * scale and drop-off fit together with the per-dispensation masks of scale peaks and quality
 * peaks.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
    /// <summary>
    /// Holds indata properties for <see cref="VariablePositionCalculateQualityAnalysis"/>: the
    /// pyrogram's properties, the analyzed histogram, the scale fit and the peaks in use.
    /// </summary>
    public class VariablePositionCalculateQualityInData : CalculateQuality.CalculateQualityInData
    {
        public VariablePositionCalculateQualityInData(IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram,
            IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties,
            ComputeScaleAndDropOffResult computeScaleAndDropOffResult, DetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analyzedTheoreticalHistogram, filteredPyrogram, peakProperties)
        {
            ComputeScaleAndDropOffResult = computeScaleAndDropOffResult;
            ScalePeaks = determineUseOfPeaksResult.ScalePeaks;
            QualityPeaks = determineUseOfPeaksResult.QualityPeaks;
        }

        /// <summary>
        /// Its ScaleFactor turns baseline drift and substrate peak heights into bases, and its
        /// MeasuredFitResiduals are graded against the reference pattern limits.
        /// </summary>
        public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult { get; set; }

        /// <summary>
        /// Holds one flag per dispensation, and the number of true flags is graded as the count of
        /// reference peaks.
        /// </summary>
        public bool[] ScalePeaks { get; set; }

        /// <summary>
        /// Holds one flag per dispensation; the window check takes the nearest true flags before
        /// and after a region.
        /// </summary>
        public bool[] QualityPeaks { get; set; }
    }
}
