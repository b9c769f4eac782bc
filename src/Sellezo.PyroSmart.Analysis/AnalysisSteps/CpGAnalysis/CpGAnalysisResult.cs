using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// Result of the analysis of one CpG site: the allele frequencies of the site, as an AQ
    /// result, and its methylation level in percent.
    /// </summary>
    [Serializable]
    public class CpGAnalysisResult : AQAnalysisResult
    {
        public CpGAnalysisResult(FrequencyResult frequencyResult, double scaleFactor, decimal methylationLevel)
            : base(frequencyResult, scaleFactor)
        {
            MethylationLevel = methylationLevel;
        }

        public decimal MethylationLevel { get; private set; }
    }
}
