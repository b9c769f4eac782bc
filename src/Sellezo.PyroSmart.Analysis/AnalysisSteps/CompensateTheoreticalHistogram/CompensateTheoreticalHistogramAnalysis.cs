using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// Turns the ideal peak heights (bases incorporated) into the heights a pyrogram shows: a
    /// homopolymer gives less than its number of bases (the compression curve), an A peak more
    /// (divided by the A-peak factor), and a dispensation's non-specific signal adds to it.
    /// </summary>
    public class CompensateTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
        public CompensateTheoreticalHistogramAnalysis()
        {
        }

        /// <summary>
        /// Works on a copy: every alternative of every region gets its compensated heights, every
        /// dispensation the mean of them as its compensated intensity; ideal intensities stay.
        /// </summary>
        public static CompensateTheoreticalHistogramResult Calculate(CompensateTheoreticalHistogramInData inData, CompensateTheoreticalHistogramParameters parameters)
        {
            TheoreticalHistogram compensated = (TheoreticalHistogram)inData.TheoreticalHistogram.Clone();
            string dispensationOrder = compensated.GetDispensationOrder();
            double[] nonspecific = parameters.NonspecificSignalSubtraction;
            foreach (SequenceRegion region in compensated.Regions)
            {
                int start = region.GetDispensationStartPosition();
                for (int i = 0; i < region.Length; i++)
                {
                    int n = start + i;
                    double sum = 0;
                    foreach (TheoreticalAlternative alternative in region.TheoreticalAlternatives)
                    {
                        double height = Compress(alternative[i], parameters.CompressionCurves);
                        if (dispensationOrder[n] == 'A')
                            height /= parameters.APeakAdjustmentFactor;
                        if (nonspecific != null && n < nonspecific.Length)
                            height += nonspecific[n];
                        alternative.SetIntensity(i, height);
                        sum += height;
                    }
                    region[i].SetCompensatedIntensity(sum / region.TheoreticalAlternatives.Length);
                }
            }
            return new CompensateTheoreticalHistogramResult(compensated);
        }

        /// <summary>
        /// Interpolates the curve linearly between its keys, and past its last key along the line
        /// from the origin through the last point. For (1, 1.0) and (2, 1.93), 2 bases give 1.93.
        /// </summary>
        private static double Compress(double bases, List<KeyValuePair<int, double>> curve)
        {
            if (curve == null || curve.Count == 0 || bases <= 0)
                return bases;
            for (int i = 0; i < curve.Count - 1; i++)
            {
                if (bases >= curve[i].Key && bases <= curve[i + 1].Key)
                    return curve[i].Value + (bases - curve[i].Key) / (curve[i + 1].Key - curve[i].Key)
                        * (curve[i + 1].Value - curve[i].Value);
            }
            KeyValuePair<int, double> last = curve[curve.Count - 1];
            return bases * last.Value / last.Key;
        }
    }
}
