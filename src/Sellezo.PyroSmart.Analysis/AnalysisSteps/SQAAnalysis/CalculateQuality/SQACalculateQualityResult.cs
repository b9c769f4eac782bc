using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    /// <summary>
    /// The quality of a read: its bases and dispensations are good, then uncertain, then failed,
    /// in that order along the read. A new result has none and no quality (UNDEFINED).
    /// </summary>
    public class SQACalculateQualityResult : IAnalysisStepResult
    {
        public SQACalculateQualityResult()
        {
            TotalQuality = Quality.UNDEFINED;
            Warnings = new List<Warning>();
        }

        public int NrGoodBases { get; set; }
        public int NrUncertainBases { get; set; }
        public int NrFailedBases { get; set; }
        public int NrOfGoodDispensations { get; set; }
        public int NrOfUncertainDispensations { get; set; }
        public int NrOfFailedDispensations { get; set; }

        /// <summary>
        /// Gets/sets the quality of the base at the end of the quality window.
        /// </summary>
        public Quality TotalQuality { get; set; }

        public List<Warning> Warnings { get; private set; }
    }
}
