using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
    /// <summary>
    /// Calculates the methylation level of each CpG site. After bisulfite treatment an
    /// unmethylated C reads as T and a methylated one stays C, so a site reads C/T before its G on
    /// the forward strand (A/G after its C on the reverse one). The allele frequencies of the site
    /// are those of the frequency calculation, the mix of the site's alternatives that best
    /// explains the measured peaks; the methylation level is the share of C (of G on the reverse
    /// strand), in percent.
    /// </summary>
    public class MethylationCalculationAnalysis : FrequencyCalculationAnalysis
    {
        public MethylationCalculationAnalysis()
        {
        }

        /// <summary>
        /// Gives each CpG site whose frequencies were calculated a CpGAnalysisResult in place of
        /// its frequency result; its quality and warnings go along. Other sites (not analyzed, or
        /// SNPs) keep theirs.
        /// </summary>
        public static MethylationCalculationResult Calculate(MethylationCalculationInData inData, MethylationCalculationParameters parameters)
        {
            TheoreticalHistogram histogram = FrequencyCalculationAnalysis.Calculate(inData, parameters).TheoreticalHistogram;
            foreach (SequenceRegion region in histogram.Regions)
            {
                foreach (SubSequence subSequence in region.Sequence.SubSequences)
                {
                    CpG cpg = subSequence as CpG;
                    AQAnalysisResult frequencies = cpg != null ? cpg.AnalysisResult as AQAnalysisResult : null;
                    string methylated = cpg != null && cpg.GetDirection() == SequenceDirection.Reverse ? "G" : "C";
                    double level = frequencies != null ? 100 * frequencies.FrequencyResult.GetAlleleFrequency(methylated) : double.NaN;
                    if (double.IsNaN(level))
                        continue;
                    CpGAnalysisResult result = new CpGAnalysisResult(frequencies.FrequencyResult, frequencies.ScaleFactor, (decimal)level);
                    result.Quality.AddQuality(frequencies.Quality.Quality);
                    result.Quality.AddWarnings(frequencies.Quality.Warnings);
                    SetResult(cpg, result);
                }
            }
            return new MethylationCalculationResult(histogram);
        }
    }
}
