using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    /// <summary>
    /// Judges the base calls of a well along the read. Each peak (dispensation with bases) gets a
    /// sequence peak factor, 1 - |deviation from its classification level|, and a call: good from
    /// the lower SFP limit of its number of bases, uncertain from the upper one, else failed. The
    /// read is good until the first peak that is not, uncertain until the first failed one, then
    /// failed; its bases and dispensations are counted by that.
    /// </summary>
    public class SQACalculateQualityAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Base calls without sufficient data, or with fewer peaks than MinNoOfPeaksAllowed, are
        /// failed with a warning.
        /// </summary>
        public static SQACalculateQualityResult Calculate(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters)
        {
            SQACalculateQualityResult result = new SQACalculateQualityResult();
            SQACompensateAndClassifyResult calls = inData.BaseCalls;
            if (calls.Quality == Quality.Failed)
            {
                result.TotalQuality = Quality.FAILED;
                result.Warnings.Add(new Warning("The signal of the well is too weak for base calling.", WarningType.SignalToNoise, WarningSeverity.Error));
                return result;
            }

            int peaks = 0;
            for (int i = 0; i < calls.Classification.Length; i++)
            {
                if ((int)calls.Classification[i] > 0)
                    peaks++;
            }
            // 0 good, 1 uncertain, 2 failed; it only gets worse along the read.
            int state = 0;
            if (peaks < parameters.MinNoOfPeaksAllowed)
            {
                state = 2;
                result.Warnings.Add(new Warning(string.Format("The well has {0} peaks, fewer than the {1} an analysis needs.", peaks, parameters.MinNoOfPeaksAllowed), WarningType.Normal, WarningSeverity.Error));
            }

            int outsideLimits = 0;
            int[] bases = new int[3], dispensations = new int[3];
            for (int i = 0; i < calls.Classification.Length; i++)
            {
                int multiplicity = (int)calls.Classification[i];
                if (multiplicity > 0)
                {
                    int call = GetCall(multiplicity, calls.ClassificationDeviations[i], parameters);
                    if (call > 0)
                        outsideLimits++;
                    state = Math.Max(state, call);
                }
                bases[state] += multiplicity;
                dispensations[state]++;
            }
            result.NrGoodBases = bases[0];
            result.NrUncertainBases = bases[1];
            result.NrFailedBases = bases[2];
            result.NrOfGoodDispensations = dispensations[0];
            result.NrOfUncertainDispensations = dispensations[1];
            result.NrOfFailedDispensations = dispensations[2];
            result.TotalQuality = AnalysisUtils.GetQualityAtPosition(parameters.QualityWindowSize, bases[0], bases[1], bases[2]);

            if (parameters.SPFWarningOn && result.TotalQuality != Quality.Good && outsideLimits > 0)
            {
                result.Warnings.Add(new Warning(string.Format("{0} peaks are outside the sequence peak factor limits.", outsideLimits), WarningType.Normal, WarningSeverity.Warning));
            }
            return result;
        }

        /// <summary>
        /// Without stringent homopolymer scoring a homopolymer (two bases or more) is at worst
        /// uncertain.
        /// </summary>
        private static int GetCall(int multiplicity, double deviation, SQACalculateQualityParameters parameters)
        {
            double factor = 1 - Math.Abs(deviation);
            if (factor >= parameters.GetDefaultLowerSFPLimit(multiplicity))
                return 0;
            if (factor >= parameters.GetDefaultUpperSFPLimit(multiplicity) || (multiplicity > 1 && !parameters.StrictHomopolymerScoring))
                return 1;
            return 2;
        }
    }
}
