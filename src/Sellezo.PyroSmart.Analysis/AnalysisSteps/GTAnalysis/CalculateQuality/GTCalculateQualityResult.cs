/*
 * Lists the quality of every SNP in a theoretical histogram, in region order and then sub-sequence
 * order. Each entry is either the SNP's own analysed quality or one overriding value applied to
 * all of them. GTCalculateQualityResult adds only this query to
 * VariablePositionCalculateQualityResult, and it reads the histogram that the base class holds.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    public class GTCalculateQualityResult : VariablePositionCalculateQualityResult
    {
        public GTCalculateQualityResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }

        public List<Quality> GetPolymorphismQualities()
        {
            // Passing UNDEFINED means no override, so each entry is taken from the SNP's own
            // analysis result.
            return GetPolymorphismQualities(Quality.UNDEFINED);
        }

        public List<Quality> GetPolymorphismQualities(Quality overridingQuality)
        {
            List<Quality> polymorphismList = new List<Quality>();

            // Only SNPRegion regions add entries, and inside them only SNP sub-sequences do; for
            // instance, two SNP regions holding one and two SNPs give a list of three.
            foreach (SequenceRegion region in TheoreticalHistogram.Regions)
            {
                if (region is SNPRegion)
                {
                    SNPRegion snpRegion = (SNPRegion)region;

                    foreach (SubSequence snpSubSequence in snpRegion.Sequence.SubSequences)
                    {
                        Quality quality = Quality.UNDEFINED;

                        if (snpSubSequence is SNP)
                        {
                            SNP snp = (SNP)snpSubSequence;
                            // Any value other than UNDEFINED replaces every SNP's quality, even
                            // where AnalysisResult is null.
                            if (overridingQuality != Quality.UNDEFINED)
                            {
                                quality = overridingQuality;
                            }
                            else if (snp.AnalysisResult != null)
                            {
                                quality = snp.AnalysisResult.Quality.Quality;
                            }

                            // A SNP with neither an analysis result nor an override is still
                            // added, as UNDEFINED, so the list holds exactly one entry per SNP.
                            polymorphismList.Add(quality);
                        }
                    }
                }
            }

            return polymorphismList;
        }
    }
}
