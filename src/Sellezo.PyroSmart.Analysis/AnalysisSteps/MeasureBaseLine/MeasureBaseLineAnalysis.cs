using System;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine
{
    /// <summary>
    /// Measures the baseline of a pyrogram and removes it. A baseline level is the mean of the
    /// BaselineDriftInterpolationRange measurements before each dispensation, and before the end
    /// of the last dispensation's interval (DefaultIntervalLength long); between the middles of
    /// these windows the baseline is interpolated linearly. Measurements within StartMoment of
    /// the start and StopMoment of the end of the trace are not measured in.
    /// </summary>
    public class MeasureBaseLineAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Returns null when the used part of the trace is shorter than one level's range.
        /// </summary>
        public static MeasureBaseLineResult Calculate(MeasureBaseLineInData inData, MeasureBaseLineParameters parameters)
        {
            double[] intensities = inData.Intensities;
            int range = Math.Max(1, parameters.BaselineDriftInterpolationRange);
            int first = parameters.StartMoment;
            int last = intensities.Length - parameters.StopMoment;
            if (last - first < range)
                return null;
            int[] dispIndexes = inData.DispIndexes;
            int n = dispIndexes.Length;
            if (inData.DispOrder.Length != n)
                throw new PyroSmartAnalysisException("The pyrogram needs one dispensation moment per dispensation");

            int[] ends = new int[n + 1];
            double[] levels = new double[n + 1];
            for (int i = 0; i <= n; i++)
            {
                int end = i < n ? dispIndexes[i] : (n > 0 ? dispIndexes[n - 1] : first) + parameters.DefaultIntervalLength;
                ends[i] = Math.Min(Math.Max(end, first + range), last);
                for (int t = ends[i] - range; t < ends[i]; t++)
                    levels[i] += intensities[t] / range;
            }

            double[] filtered = new double[intensities.Length];
            double middle = (range + 1) / 2.0;
            int k = 0;
            for (int t = 0; t < intensities.Length; t++)
            {
                while (k < n && t >= ends[k + 1] - middle)
                    k++;
                double baseline;
                if (t <= ends[0] - middle)
                    baseline = levels[0];
                else if (t >= ends[n] - middle)
                    baseline = levels[n];
                else
                    baseline = levels[k] + (levels[k + 1] - levels[k]) * (t - ends[k] + middle) / (ends[k + 1] - ends[k]);
                filtered[t] = intensities[t] - baseline;
            }

            double noise = 0, reagentNoise = 0;
            int reagentWindows = 0;
            for (int i = 0; i <= n; i++)
            {
                double squares = SumOfSquares(filtered, ends[i] - range, ends[i]);
                noise += squares;
                if (i < n && IsReagent(inData.DispOrder[i]))
                {
                    reagentNoise += squares;
                    reagentWindows++;
                }
            }
            if (reagentWindows == 0)
            {
                // Without reagent dispensations the window before the first dispensation is used.
                reagentNoise = SumOfSquares(filtered, ends[0] - range, ends[0]);
                reagentWindows = 1;
            }

            Histogram offsets = new Histogram();
            Histogram drift = new Histogram();
            for (int i = 0; i < n; i++)
            {
                if (IsReagent(inData.DispOrder[i]))
                    continue;
                offsets.Add(levels[i], inData.DispOrder[i]);
                drift.Add(levels[i + 1] - levels[i], inData.DispOrder[i]);
            }

            MeasureBaseLineResult result = new MeasureBaseLineResult();
            result.FilteredIntensities = filtered;
            result.NoiseValue = Math.Sqrt(noise / ((n + 1) * range));
            result.RmsESValue = Math.Sqrt(reagentNoise / (reagentWindows * range));
            result.OffsetValues = offsets;
            result.BaselineDriftValues = drift;
            return result;
        }

        private static double SumOfSquares(double[] values, int start, int end)
        {
            double sum = 0;
            for (int t = start; t < end; t++)
                sum += values[t] * values[t];
            return sum;
        }

        /// <summary>
        /// Enzyme and substrate are dispensed before the nucleotides.
        /// </summary>
        internal static bool IsReagent(char dispensation)
        {
            return dispensation == 'E' || dispensation == 'S';
        }
    }
}
