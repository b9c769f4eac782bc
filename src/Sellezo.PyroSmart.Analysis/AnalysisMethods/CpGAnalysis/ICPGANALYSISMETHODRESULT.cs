/*
 * Declares what a finished CpG analysis reports: per-site results, methylation and quality
 * addressed by a site index, warnings per region and overall, and compensated theoretical
 * histograms per region, added on top of the pyrogram characterisation result it extends.
 */
using System.Collections.Generic;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis;


namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
	public interface ICpGAnalysisMethodResult:IPyrogramCharacterisationMethodResult
	{
		int GetNrOfRegions();
		PolymorphismAnalysisResult GetSiteResult(int polyIdx);
		decimal GetSiteMethylation(int polyIdx);
		Quality GetSiteQuality(int polyIdx);
		
		List<int> GetAnalyzedCpGIndices();

		List<Quality> GetSiteQualites();
		List<Warning> GetRegionWarnings(int regionIdx);
		List<Warning> GetOverallWarnings();

		decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);

        /// <summary>
        /// Returns the quality of the entire pyrogram based on qualities of individual CpG sites.
        /// </summary>
		Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality);
	}
}
