/*
 * Pairs the theoretical alternative chosen for a region with its normalized form. The
 * parameterless constructor leaves both null, and the other constructor takes the raw combination
 * first and the normalized one second.
 */
using System;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    [Serializable]
    public class GTRegionResult : IRegionResult
    {
        public GTRegionResult()
        {}

        public GTRegionResult(TheoreticalAlternative resultCombination, TheoreticalAlternative normalizedResultCombination)
        {
            NormalizedResultCombination = normalizedResultCombination;
            ResultCombination = resultCombination;
        }

        public TheoreticalAlternative NormalizedResultCombination { get; set; }

        public TheoreticalAlternative ResultCombination { get; set; }
    }
}
