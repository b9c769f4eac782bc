using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Adds the bisulfite treatment control of each strand: the nucleotide dispensed as the
    /// control and the base it is dispensed in front of (after treatment an unmethylated C reads
    /// as T on the forward strand, as A on the reverse one).
    /// </summary>
    public interface ICpGDetermineUseOfPeaksDefaultParameterProvider : IDetermineUseOfPeaksDefaultParameterProvider
    {
        char ForwardBisulfiteControl { get; }
        char ReverseBisulfiteControl { get; }
        char ForwardBisulfiteControlPosition { get; }
        char ReverseBisulfiteControlPosition { get; }
    }
}
