using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// The generated order of a CpG assay and the warnings its validation gave.
    /// </summary>
    public class CpGDispensationOrderGenerationResult : DispensationOrderGenerationResult
    {
        public CpGDispensationOrderGenerationResult(string dispensationOrder, List<string> messages)
            : base(dispensationOrder, messages)
        {
        }
    }
}
