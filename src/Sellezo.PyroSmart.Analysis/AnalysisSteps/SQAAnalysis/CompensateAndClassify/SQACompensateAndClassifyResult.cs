using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    /// <summary>
    /// The base calls of a well: the number of bases of each nucleotide dispensation
    /// (Classification), the signal values normalised to one base (NormalizedSignalValues) and
    /// further compensated for drop-off and shifted signal (CompensatedData), the deviation of each
    /// compensated value from the level of its classification, in parts of the distance to the next
    /// level, and the drop-off functions. A new result is empty (no dispensations, no bases).
    /// </summary>
    public class SQACompensateAndClassifyResult : IAnalysisStepResult
    {
        public SQACompensateAndClassifyResult()
        {
            Classification = new Histogram();
            CompensatedData = new Histogram();
            NormalizedSignalValues = new Histogram();
            ClassificationDeviations = new Histogram();
            DropOffFunctions = new double[0, 0];
            BasecalledSequence = string.Empty;
        }

        public Histogram Classification { get; set; }
        public Histogram CompensatedData { get; set; }
        public Histogram NormalizedSignalValues { get; set; }
        public Histogram ClassificationDeviations { get; set; }

        /// <summary>
        /// Gets/sets one row per function, one column per dispensation.
        /// </summary>
        public double[,] DropOffFunctions { get; set; }

        /// <summary>
        /// Gets/sets the deviation of the called peaks from their classification levels.
        /// </summary>
        public double QNorm { get; set; }

        /// <summary>
        /// Gets/sets the signal of one base at the start of the read.
        /// </summary>
        public double NormAmp { get; set; }

        /// <summary>
        /// Gets/sets the number of known dispensations classified as known.
        /// </summary>
        public int QKnownBases { get; set; }

        public string BasecalledSequence { get; set; }

        /// <summary>
        /// Gets/sets Failed when the well has too little data to call bases.
        /// </summary>
        public Quality Quality { get; set; }
    }
}
