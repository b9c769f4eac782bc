using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    /// <summary>
    /// AQ setup: the sequence to analyse and the dispensation order it is analysed with.
    /// </summary>
    public interface IAQWellAnalysisSetup : IWellAnalysisSetup
    {
        string GetS2A();
        void SetDispOrder(string dispOrder);
        string GetDispOrder();
    }
}
