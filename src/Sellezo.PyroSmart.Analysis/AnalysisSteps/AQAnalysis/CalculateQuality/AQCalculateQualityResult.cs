/*
 * Wraps the histogram produced by the AQ quality step and flattens the qualities of its SNPs into
 * a list. Only SNPs inside SNP regions are listed, ordered by region and then by subsequence.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    public class AQCalculateQualityResult : VariablePositionCalculateQualityResult
    {
        public AQCalculateQualityResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }
        public List<Quality> GetPolymorphismQualities()
        {
            // NotEvaluated means no override, so this lists each SNP's own quality.
            return GetPolymorphismQualities(Quality.NotEvaluated);
        }
        /// <summary>
        /// Any value other than NotEvaluated replaces every SNP's quality in the list. With
        /// NotEvaluated, a SNP that has no analysis result is listed as NotEvaluated. Other
        /// subsequence types add no entry, so the list has one entry per SNP.
        /// </summary>
        public List<Quality> GetPolymorphismQualities(Quality overridingQuality)
        {
            List<Quality> polymorphismQualities = new List<Quality>();
            foreach (SequenceRegion sr in base.TheoreticalHistogram.Regions)
            {
                if (sr is SNPRegion)
                {
                    SNPRegion snpRegion = (SNPRegion)sr;
                    foreach (SubSequence ss in snpRegion.Sequence.SubSequences)
                    {
                        Quality quality = Quality.NotEvaluated;
                        if (ss is SNP)
                        {
                            SNP snp = (SNP)ss;

                            if (overridingQuality != Quality.NotEvaluated)
                            {
                                quality = overridingQuality;                                
                            }
                            else if (snp.AnalysisResult != null)
                            {
                                quality = snp.AnalysisResult.Quality.Quality;
                            }

                            polymorphismQualities.Add(quality);
                        }
                    }
                }
            }

            return polymorphismQualities;
        }

    }
}
