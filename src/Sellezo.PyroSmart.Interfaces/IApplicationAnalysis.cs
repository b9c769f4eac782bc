namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// An analysis the application offers; IApplicationAnalysisWithS2A and
    /// IApplicationAnalysisWithoutS2A say how its new setups are made.
    /// </summary>
    public interface IApplicationAnalysis
    {
    }
}
