using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Adds the preferred blank order and the bisulfite treatment control of each strand.
    /// </summary>
    public interface ICpGDispensationOrderGenerationDefaultParameterProvider : IDispensationOrderGenerationDefaultParameterProvider
    {
        string PreferredForwardBlankOrder { get; }
        string PreferredReverseBlankOrder { get; }

        char ForwardBisulfiteControl { get; }
        char ReverseBisulfiteControl { get; }
        char ForwardBisulfiteControlPosition { get; }
        char ReverseBisulfiteControlPosition { get; }
    }
}
