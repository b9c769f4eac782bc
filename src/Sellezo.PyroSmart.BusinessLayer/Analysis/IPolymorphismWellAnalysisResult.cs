/*
 * Declares a polymorphism-level well analysis result. It extends the general well result with
 * per-region and per-polymorphism queries: qualities (current, original, edited by whom and when),
 * region layout and dispensation membership, warnings, compensated theoretical peak heights and
 * allele frequencies. Indexes come in two kinds, region indexes and polymorphism indexes, so
 * callers must pass the kind each member names.
 */
using System;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis
{
    public interface IPolymorphismWellAnalysisResult: IWellAnalysisResult
    {
        /// <summary>
        /// Edits quality by region index, while IsEdited and GetOriginalQuality take a plain index
        /// whose kind the signature leaves open.
        /// </summary>
        void EditRegionQuality(int regionIndex, Quality q);
        bool IsEdited(int index);
        Quality GetOriginalQuality(int index);
        /// <summary>
        /// Both the date and its editor are per polymorphism; the nullable date lets
        /// implementations report no edit date.
        /// </summary>
        DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex);
        string GetPolymorphismQualityEditedBy(int polymorphismIndex);
        int GetTotalNrPolymorphisms();
        int GetNrPolymorphismsInDispensation();
        int AnalyzableDispensationOrderLength();
        Quality[] GetQualityiesForAllDispensatedPolymorphisms();
        Quality GetPolymorphismQuality(int index);
        string GetPolymorphismName(int index);
        PolymorphismFlag[] GetPolymorphismFlagForAllRegions();
        DispensationRegionType[] RegionTypes();
        /// <summary>
        /// Returns one region number per dispensation; WhatDispensationsArePartOfThisRegion answers
        /// the reverse question for one region.
        /// </summary>
        int[] WhatRegionIsTheDispensationPartOf();
        int[] GetIndexesForPolymorphismsInRegion(int regionNr);
        int[] GetIndexesForPolymorphismsInDispensation();
        int GetNrPolymorphismsInRegion(int regionNr);
        int GetNrRegions();
        int[] WhatDispensationsArePartOfThisRegion(int regionNr);
        decimal[] GetCompensatedTheoreticalPeakHeights();


        /// <summary>
        /// Region warnings carry a severity and a type, while general polymorphism warnings carry
        /// only a severity.
        /// </summary>
        void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type);
        void AddGeneralPolymorphismWarning(int regionIndex, string message, WarningSeverity severity);
        int NrWarnings(int regionIndex);
        IRegionWarning[] GetAllWarnings();

        IRegionWarning[] GetWarnings(int regionIndex);
        IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex);
        IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex);
        IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex);

        IPolymorphismWellAnalysisSetup GetPolymorphismSetup();


        /// <summary>
        /// Nullable, so callers must handle a frequency that is not available for that polymorphism
        /// and allele.
        /// </summary>
        decimal? GetAlleleFrequency(int polymorphismIndex, string allele);
    }
}
