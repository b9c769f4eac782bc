/*
 * Declares the CpG setup contract, which extends the polymorphism setup with CpG counts and region
 * lookups, bisulfite treatment control flags, and low and high methylation limits per
 * polymorphism. The separate parameters interface adds the sequence before bisulfite treatment,
 * two stringency values, and the check and failed levels for the bisulfite treatment controls.
 */
using System;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

using ErrorMessages = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.Properties.LocalizedUserMessages;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    public interface ICpGWellAnalysisSetup : IPolymorphismWellAnalysisSetup, ICpGWellAnalysisSetupParameters
    {
        int GetTotalNrCpGs();

        Boolean[] BisulfiteTreatmentControls { get; set; }

        /// <summary>
        /// The getters return nullable limits but the setters take a plain decimal, so a limit can
        /// be read as absent yet cannot be cleared through this interface.
        /// </summary>
        Decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr);
        Decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr);
        void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit);
        void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit);
        int[] GetIndexesForCpGsInRegion(int regionNr);
        int GetNrCpGsInRegion(int regionNr);
    }

    public interface ICpGWellAnalysisSetupParameters : IPolymorphismWellAnalysisSetupParameters
    {
        string SequenceBeforeBisulfiteTreatment { get; set; }
        StringencyValue CpGPatternDistanceStringencyValue { get; set; }
        StringencyValue CpGSumDistanceStringencyValue { get; set; }
        decimal BisulfiteTreatmentControlCheckLevel { get; set; }
        decimal BisulfiteTreatmentControlFailedLevel { get; set; }
    }
}
