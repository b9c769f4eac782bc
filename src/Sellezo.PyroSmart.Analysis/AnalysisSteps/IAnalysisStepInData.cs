namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// Marks a class as the in-data of an analysis step.
    /// </summary>
    public interface IAnalysisStepInData
    {
    }
}
