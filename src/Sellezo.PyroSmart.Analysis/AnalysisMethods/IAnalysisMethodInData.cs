namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// The run data of one well that an analysis method works on.
    /// </summary>
    public interface IAnalysisMethodInData : IRunDataProvider
    {
    }
}
