using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Class representing the result of the DispensationOrderGenerationAnalysis
    /// </summary>
    public class GTDispensationOrderGenerationResult :
        Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration.DispensationOrderGenerationResult
    {
        /// <summary>
        /// Initializes a new instance of the <typeparam refid="GTDispensationOrderGenerationResult"/> class.
        /// </summary>
        /// <param name="dispensationOrder">
        /// The dispensation order.
        /// </param>
        public GTDispensationOrderGenerationResult(string dispensationOrder)
            : base(dispensationOrder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <typeparam refid="GTDispensationOrderGenerationResult"/> class.
        /// </summary>
        /// <param name="dispensationOrder">
        /// The dispensation order.
        /// </param>
        /// <param name="messages">
        /// The messages.
        /// </param>
        public GTDispensationOrderGenerationResult(string dispensationOrder, System.Collections.Generic.List<string> messages)
            : base(dispensationOrder, messages)
        {
        }
    }
}
