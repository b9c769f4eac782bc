using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// The result of a well's SQA analysis: its pyrogram characteristics and its base calls.
    /// </summary>
    public interface ISQAAnalysisMethodResult : IPyrogramCharacterisationMethodResult
    {
        /// <summary>
        /// Gets the number of bases of each nucleotide dispensation.
        /// </summary>
        Histogram Classification { get; }

        /// <summary>
        /// Gets the signal of one base at the start of the read.
        /// </summary>
        double NormAmp { get; }

        string BasecalledSequence { get; }

        int NrGoodBases { get; }

        int NrUncertainBases { get; }

        int NrFailedBases { get; }

        int NrOfGoodDispensations { get; }

        int NrOfUncertainDispensations { get; }

        int NrOfFailedDispensations { get; }

        /// <summary>
        /// Returns the signal values normalised to one base and compensated for drop-off and
        /// shifted signal.
        /// </summary>
        decimal[] GetCompensatedSignalValues();

        /// <summary>
        /// Gets one row per drop-off function, one column per dispensation.
        /// </summary>
        double[,] DropOffFunctions { get; }

        List<Warning> WarningMessages { get; }
    }
}
