namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// Base of the analysis steps; each step computes through its static Calculate method.
    /// </summary>
    public abstract class BaseAnalysisStep
    {
    }
}
