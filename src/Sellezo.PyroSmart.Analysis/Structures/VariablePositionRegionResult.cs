using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// The alternative called for a variable region, as matched and as scaled to the signal.
    /// </summary>
    [Serializable]
    public class VariablePositionRegionResult : IRegionResult
    {
        public VariablePositionRegionResult(TheoreticalAlternative resultCombination,
            TheoreticalAlternative normalizedResultCombination)
        {
            ResultCombination = resultCombination;
            NormalizedResultCombination = normalizedResultCombination;
        }

        public TheoreticalAlternative NormalizedResultCombination { get; set; }

        public TheoreticalAlternative ResultCombination { get; set; }
    }
}
