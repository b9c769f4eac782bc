using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The setup of an analysis of the polymorphisms in a sequence to analyse (S2A), which is
    /// split into regions.
    /// </summary>
    public interface IPolymorphismWellAnalysisSetup : IWellAnalysisSetup
    {
        string GetS2A();
        int GetTotalNrPolymorphisms();
        string GetPolymorphismName(int polymorphismNr);
        void SetPolymorphismName(string name, int polymorphismNr);
        PolymorphismType GetPolymorphismType(int polymorphismNr);
        string[] GetPolymorphismAlleles(int polymorphismNr);
        int GetNrRegions();
        int[] GetIndexesForPolymorphismsInRegion(int regionNr);
    }
}
