using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// Setup for genotyping: the polymorphism setup and parameters, with the stringencies of the
    /// genotype calls and of the SNP sum distance.
    /// </summary>
    public interface IGTWellAnalysisSetup : IPolymorphismWellAnalysisSetup, IPolymorphismWellAnalysisSetupParameters
    {
        /// <summary>
        /// The dispensations that are quality or normalization peaks.
        /// </summary>
        bool[] ReferencePeaks { get; set; }
        StringencyValue GenotypeStringencyValue { get; set; }
        StringencyValue SNPSumDistanceStringencyValue { get; set; }
    }
}
