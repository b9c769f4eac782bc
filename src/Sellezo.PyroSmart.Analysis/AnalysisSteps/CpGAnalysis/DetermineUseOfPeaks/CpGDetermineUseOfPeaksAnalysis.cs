using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Chooses scale and quality peaks as every variable position analysis does, and finds the
    /// bisulfite treatment controls. A control is the control nucleotide (C on the forward strand,
    /// G on the reverse one) dispensed where no base is expected, right in front of the dispensation
    /// that reads a control position base (T, or A): had a C of the template not been converted,
    /// the control would be incorporated. A control can be placed in front of any dispensation of
    /// the in-phase parts that reads the control position base and has none yet.
    /// </summary>
    public class CpGDetermineUseOfPeaksAnalysis : DetermineUseOfPeaksAnalysis
    {
        public CpGDetermineUseOfPeaksAnalysis()
        {
        }

        /// <summary>
        /// The strand is that of the histogram's CpG sites, forward when it has none. Controls the
        /// user chose replace the determined ones.
        /// </summary>
        public static CpGDetermineUseOfPeaksResult Calculate(CpGDetermineUseOfPeaksInData inData, CpGDetermineUseOfPeaksParameters parameters)
        {
            TheoreticalHistogram histogram = inData.TheoreticalHistogram;
            bool reverse = CpGSequenceConstraint.GetDirection(histogram) == SequenceDirection.Reverse;
            char control = reverse ? parameters.ReverseBisulfiteControl : parameters.ForwardBisulfiteControl;
            char position = reverse ? parameters.ReverseBisulfiteControlPosition : parameters.ForwardBisulfiteControlPosition;
            return new CpGDetermineUseOfPeaksResult(DetermineUseOfPeaksAnalysis.Calculate(inData, parameters),
                GetPossibleBisulfiteControlPositions(histogram, control, position),
                Choose(parameters.UserDefinedBisulfiteControls, GetBisulfiteTreatmentControls(histogram, control, position)));
        }

        internal static bool[] GetPossibleBisulfiteControlPositions(TheoreticalHistogram histogram, char control, char position)
        {
            string order = histogram.GetDispensationOrder();
            bool[] possible = new bool[histogram.Length];
            foreach (SequenceRegion region in histogram.Regions)
            {
                for (int i = 0; region is InPhaseRegion && i < region.Length; i++)
                {
                    int n = region.GetDispensationStartPosition() + i;
                    possible[n] = order[n] == position && region[i].GetIdealIntensity() > 0 && (n == 0 || order[n - 1] != control);
                }
            }
            return possible;
        }

        internal static bool[] GetBisulfiteTreatmentControls(TheoreticalHistogram histogram, char control, char position)
        {
            string order = histogram.GetDispensationOrder();
            bool[] controls = new bool[histogram.Length];
            for (int n = 0; n + 1 < histogram.Length; n++)
            {
                controls[n] = order[n] == control && histogram[n].IsConstantPeak() && histogram[n].GetIdealIntensity() == 0
                    && order[n + 1] == position && histogram[n + 1].IsConstantPeak() && histogram[n + 1].GetIdealIntensity() > 0;
            }
            return controls;
        }
    }
}
