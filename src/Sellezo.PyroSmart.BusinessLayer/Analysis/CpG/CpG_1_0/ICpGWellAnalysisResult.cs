/*
 * Declares the CpG-specific read side of a well result on top of the polymorphism result contract.
 * It covers methylation per site and in aggregate (mean, standard deviation, minimum, maximum and
 * counts, optionally filtered by quality), CpG index lookups by region, and methylation level
 * flags. The statistics are nullable, so callers must handle absent values.
 */
using System;

using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
	public interface ICpGWellAnalysisResult : IPolymorphismWellAnalysisResult
	{
		/// <summary>
		/// The shown implementation returns null here for any polymorphism whose type is not
		/// AQ_SNP.
		/// </summary>
		Decimal? GetPolymorphismMethylation(int index);

        Decimal? GetMeanCpGMethylation();

        Decimal? GetMeanCpGMethylation(Quality quality);

        int? GetNumberOfItemsInMethylation(Quality quality);

		Decimal? GetStdValue();

        Decimal? GetStdValue(Quality quality);

        Decimal? GetMaxValue(Quality quality);

        Decimal? GetMinValue(Quality quality);

		Quality[] GetQualityiesForAllDispensatedCpGs();

        decimal[] GetMethylationForAllAnalyzedCpGs();

		int[] GetIndexesForCpGpolymorphismsInDispensation();
		int[] GetIndexesForCpGsInRegion(int regionNr);
		int GetNrCpGsInRegion(int regionNr);

        MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr);

        MetyhlationLevelFlag[] GetMethylationLevels();

        MetyhlationLevelFlag GetMethylationLevel();
    }
}
