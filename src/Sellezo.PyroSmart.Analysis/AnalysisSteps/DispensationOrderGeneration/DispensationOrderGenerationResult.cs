using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>
    /// Holds result properties for <see cref="DispensationOrderGenerationAnalysis"/>: the
    /// generated dispensation order and the warnings its validation gave.
    /// </summary>
    public class DispensationOrderGenerationResult : IAnalysisStepResult
    {
        public DispensationOrderGenerationResult(string dispensationOrder)
            : this(dispensationOrder, new List<string>())
        {
        }

        public DispensationOrderGenerationResult(string dispensationOrder, List<string> messages)
        {
            DispensationOrder = dispensationOrder;
            Messages = messages;
        }

        public string DispensationOrder { get; private set; }

        public List<string> Messages { get; private set; }
    }
}
