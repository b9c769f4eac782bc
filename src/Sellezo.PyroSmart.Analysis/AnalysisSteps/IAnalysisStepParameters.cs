namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// Marks a class as the parameters of an analysis step.
    /// </summary>
    public interface IAnalysisStepParameters
    {
    }
}
