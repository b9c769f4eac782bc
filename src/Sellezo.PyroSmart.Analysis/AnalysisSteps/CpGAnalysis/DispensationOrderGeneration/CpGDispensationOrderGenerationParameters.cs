/*
 * Carries the CpG order generator's settings, copied once from a default provider when
 * constructed. The generator picks the reverse or forward blank order, and the control nucleotide
 * with the base it goes in front of, by the direction the sequence's CpG sites are read in;
 * inserting and removing a control use that same pair.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Parameters of <see cref="CpGDispensationOrderGenerationAnalysis"/>: the blank orders and
    /// the bisulfite treatment controls of both strands, besides the general ones.
    /// </summary>
    public class CpGDispensationOrderGenerationParameters : DispensationOrderGenerationParameters
    {
        public CpGDispensationOrderGenerationParameters(ICpGDispensationOrderGenerationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            // The blank orders keep public setters, so a caller can replace a default afterwards;
            // the four control settings stay fixed after construction.
            PreferredForwardBlankOrder = defaultParameters.PreferredForwardBlankOrder;
            PreferredReverseBlankOrder = defaultParameters.PreferredReverseBlankOrder;
            ForwardBisulfiteControl = defaultParameters.ForwardBisulfiteControl;
            ReverseBisulfiteControl = defaultParameters.ReverseBisulfiteControl;
            ForwardBisulfiteControlPosition = defaultParameters.ForwardBisulfiteControlPosition;
            ReverseBisulfiteControlPosition = defaultParameters.ReverseBisulfiteControlPosition;
        }

        public string PreferredForwardBlankOrder { get; set; }

        public string PreferredReverseBlankOrder { get; set; }

        public char ForwardBisulfiteControl { get; private set; }

        public char ReverseBisulfiteControl { get; private set; }

        public char ForwardBisulfiteControlPosition { get; private set; }

        public char ReverseBisulfiteControlPosition { get; private set; }
    }
}
