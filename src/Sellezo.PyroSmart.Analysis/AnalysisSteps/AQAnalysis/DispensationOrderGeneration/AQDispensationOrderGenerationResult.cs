/*
 * Result of AQ dispensation order generation, holding the generated order and, through the second
 * constructor, the messages collected while generating it. All data is stored in the base class.
 */
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationResult : Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration.DispensationOrderGenerationResult
    {
        public AQDispensationOrderGenerationResult(string dispensationOrder)
            :base(dispensationOrder)
        {
        }
        public AQDispensationOrderGenerationResult(string dispensationOrder, List<string> messages)
            : base(dispensationOrder, messages)
        {
        }

    }
}
