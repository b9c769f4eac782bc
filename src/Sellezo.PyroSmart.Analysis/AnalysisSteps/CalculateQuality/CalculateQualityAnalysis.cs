using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// The checks of a pyrogram's quality that every analysis shares.
    /// </summary>
    public class CalculateQualityAnalysis : BaseAnalysisStep
    {
        public CalculateQualityAnalysis()
        {
        }

        /// <summary>
        /// Finds the dispensations where a peak shows that should not: no base is expected there
        /// (a blank of the analyzed histogram), yet the peak is real and its signal reaches
        /// MinNoiseFactorType2 times the noise. These mismatches tell of a dispensation error or
        /// of a shift in the sequencing; without a histogram there are none.
        /// </summary>
        public static void CallCheckPyrogramQuality(CalculateQualityInData inData, IPyrogramAnalysisParameters parameters,
            int[] realPeaks, out int[] mismatchPositions)
        {
            List<int> mismatches = new List<int>();
            TheoreticalHistogram histogram = inData.AnalyzedTheoreticalHistogram;
            for (int n = 0; histogram != null && n < histogram.Length && n < realPeaks.Length; n++)
            {
                if (histogram[n].IsConstantPeak() && histogram[n].GetIdealIntensity() == 0 && realPeaks[n] != 0
                    && inData.SignalValues[n] >= parameters.MinNoiseFactorType2 * inData.NoiseValue)
                    mismatches.Add(n);
            }
            mismatchPositions = mismatches.ToArray();
        }

        /// <summary>
        /// Grades a value against an uncertain (check) limit and a fail limit, each reached
        /// inclusively: Failed at the fail limit, Checked at the uncertain limit,
        /// else Passed. With higherIsWorse the limits are upper bounds (0.03 and 0.1 for an
        /// error), otherwise lower bounds (6.0 and 2.5 for a certainty).
        /// </summary>
        public static Quality GetQuality(double value, double uncertainLimit, double failLimit, bool higherIsWorse)
        {
            if (higherIsWorse ? value >= failLimit : value <= failLimit)
                return Quality.Failed;
            if (higherIsWorse ? value >= uncertainLimit : value <= uncertainLimit)
                return Quality.Checked;
            return Quality.Passed;
        }
    }
}
