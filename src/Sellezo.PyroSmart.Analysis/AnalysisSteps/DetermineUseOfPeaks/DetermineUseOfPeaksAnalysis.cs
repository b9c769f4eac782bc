using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    /// <summary>
    /// Chooses the peaks the analysis scales by and the peaks it judges quality by. A scale peak
    /// is a constant peak of the in-phase parts with an ideal height above 0 and at most
    /// MaxPeakHeight. The quality window of a variable (out of phase) region is the region with
    /// MinimumNumberOfPeaksInWindow expected constant peaks before it and
    /// NrOfIncludedQualityPeaksAfterVariableRegion after it; those constant peaks are its
    /// quality peaks. Only dispensations with a measured peak can be used.
    /// </summary>
    public class DetermineUseOfPeaksAnalysis : BaseAnalysisStep
    {
        public DetermineUseOfPeaksAnalysis()
        {
        }

        /// <summary>
        /// Returns one flag per dispensation of the histogram in each array; flags the user chose
        /// replace the determined ones.
        /// </summary>
        public static DetermineUseOfPeaksResult Calculate(DetermineUseOfPeaksInData inData, DetermineUseOfPeaksParameters parameters)
        {
            TheoreticalHistogram histogram = inData.TheoreticalHistogram;
            int length = histogram.Length;
            int measured = inData.SignalValues != null ? inData.SignalValues.Length : length;
            bool[] candidates = new bool[length];
            bool[] scalePeaks = new bool[length];
            bool[] qualityPeaks = new bool[length];
            bool[] allPeaksWithinAndBetweenQWins = new bool[length];

            foreach (SequenceRegion region in histogram.Regions)
            {
                for (int i = 0; i < region.Length; i++)
                {
                    int n = region.GetDispensationStartPosition() + i;
                    candidates[n] = n < measured && region[i].IsConstantPeak() && region[i].GetIdealIntensity() > 0;
                    scalePeaks[n] = candidates[n] && region is InPhaseRegion && region[i].GetIdealIntensity() <= parameters.MaxPeakHeight;
                }
            }

            int firstInWindow = length, lastInWindow = -1;
            foreach (SequenceRegion region in histogram.Regions)
            {
                if (region is InPhaseRegion)
                    continue;
                int start = region.GetDispensationStartPosition();
                int end = start + region.Length;
                int from = start, to = end;
                for (int n = start - 1, found = 0; n >= 0 && found < parameters.MinimumNumberOfPeaksInWindow; n--)
                {
                    if (candidates[n])
                    {
                        found++;
                        from = n;
                    }
                }
                for (int n = end, found = 0; n < length && found < parameters.NrOfIncludedQualityPeaksAfterVariableRegion; n++)
                {
                    if (candidates[n])
                    {
                        found++;
                        to = n + 1;
                    }
                }
                for (int n = from; n < to; n++)
                    qualityPeaks[n] = candidates[n];
                firstInWindow = System.Math.Min(firstInWindow, from);
                lastInWindow = System.Math.Max(lastInWindow, to);
            }
            for (int n = firstInWindow; n < lastInWindow; n++)
                allPeaksWithinAndBetweenQWins[n] = true;

            return new DetermineUseOfPeaksResult(Choose(parameters.UserDefinedScalePeaks, scalePeaks),
                Choose(parameters.UserDefinedQualityPeaks, qualityPeaks), allPeaksWithinAndBetweenQWins);
        }

        /// <summary>
        /// The user's flags where given (false past their end), else the determined ones.
        /// </summary>
        protected static bool[] Choose(bool[] userDefined, bool[] determined)
        {
            if (userDefined == null)
                return determined;
            bool[] chosen = new bool[determined.Length];
            for (int n = 0; n < chosen.Length && n < userDefined.Length; n++)
                chosen[n] = userDefined[n];
            return chosen;
        }
    }
}
