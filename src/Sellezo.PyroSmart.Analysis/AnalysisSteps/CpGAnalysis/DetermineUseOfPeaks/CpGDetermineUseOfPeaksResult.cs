using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Holds result properties for <see cref="CpGDetermineUseOfPeaksAnalysis"/>: besides the
    /// scale and quality peaks, one flag per dispensation for the dispensations a bisulfite
    /// treatment control can be placed in front of, and for the controls.
    /// </summary>
    public class CpGDetermineUseOfPeaksResult : DetermineUseOfPeaksResult
    {
        public CpGDetermineUseOfPeaksResult(DetermineUseOfPeaksResult peaks, bool[] possibleBisulfiteControlPositions,
            bool[] bisulfiteTreatmentControls)
            : base(peaks.ScalePeaks, peaks.QualityPeaks, peaks.AllPeaksWithinAndBetweenQWins)
        {
            PossibleBisulfiteControlPositions = possibleBisulfiteControlPositions;
            BisulfiteTreatmentControls = bisulfiteTreatmentControls;
        }

        public bool[] PossibleBisulfiteControlPositions { get; set; }

        public bool[] BisulfiteTreatmentControls { get; set; }
    }
}
