namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// Marks a class as the result of an analysis step.
    /// </summary>
    public interface IAnalysisStepResult
    {
    }
}
