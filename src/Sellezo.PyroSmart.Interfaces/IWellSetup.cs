using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The setup of an assay in a well: its dispensation order and the analysis setups of the
    /// analyses that may be run on it, at most one per type and version.
    /// </summary>
    public interface IWellSetup : IPyroSmartBO, IPyroSmart
    {
        AssayType Type { get; set; }
        string DispensationOrder { get; set; }
        bool Locked { get; set; }

        int NrWellAnalysisSetups();
        IWellAnalysisSetup GetWellAnalysisSetup(int index);
        IWellAnalysisSetup GetWellAnalysisSetup(string type, int majorVersion, int minorVersion);
        void RemoveWellAnalysisSetup(string type, int majorVersion, int minorVersion);
        void RemoveAllWellAnalysisSetups();
    }
}
