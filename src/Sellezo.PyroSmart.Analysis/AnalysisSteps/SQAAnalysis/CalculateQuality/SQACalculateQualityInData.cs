/*
 * Passes the base calls of the SQA compensation and classification step to the quality step; the
 * calls are set once, through the constructor.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    /// <summary>
    /// The base calls whose quality is judged.
    /// </summary>
    public class SQACalculateQualityInData : IAnalysisStepInData
    {
        public SQACalculateQualityInData(SQACompensateAndClassifyResult baseCalls)
        {
            BaseCalls = baseCalls;
        }

        /// <summary>
        /// The constructor stores the argument as given, so a null argument is kept as null.
        /// </summary>
        public SQACompensateAndClassifyResult BaseCalls { get; private set; }
    }
}
