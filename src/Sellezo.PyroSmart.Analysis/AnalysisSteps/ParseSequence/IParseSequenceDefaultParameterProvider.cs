namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence
{
    ///
    /// Interface for default parameter provider.
    /// Parsing the sequence to analyze has no default parameters of its own.
    ///
    public interface IParseSequenceDefaultParameterProvider
    {
    }
}
