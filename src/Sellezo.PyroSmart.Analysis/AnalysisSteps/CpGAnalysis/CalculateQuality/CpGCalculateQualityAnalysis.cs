using System;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// Quality grading for CpG results: the AQ checks of each site, then the bisulfite treatment
    /// check. The signal at a control, in bases (divided by the signal of one base there), is
    /// what the C (G) of the template left unconverted gives; the highest of the controls is
    /// graded against BisulfiteConversionControlLimits at every analyzed site, as an incomplete
    /// conversion raises the methylation of every site.
    /// </summary>
    public class CpGCalculateQualityAnalysis : AQCalculateQualityAnalysis
    {
        public CpGCalculateQualityAnalysis()
        {
        }

        public static CpGCalculateQualityResult Calculate(CpGCalculateQualityInData inData, CpGCalculateQualityParameters parameters)
        {
            AQCalculateQualityAnalysis.Calculate(inData, parameters);
            TheoreticalHistogram histogram = inData.AnalyzedTheoreticalHistogram;
            double unconverted = double.NaN;
            for (int n = 0; n < inData.BisulfiteTreatmentControls.Length && n < inData.SignalValues.Length; n++)
            {
                if (inData.BisulfiteTreatmentControls[n])
                    unconverted = Math.Max(double.IsNaN(unconverted) ? 0 : unconverted, inData.SignalValues[n] / histogram[n].GetScaleFactor());
            }
            foreach (SequenceRegion region in histogram.Regions)
            {
                foreach (SubSequence subSequence in region.Sequence.SubSequences)
                {
                    CpG cpg = subSequence as CpG;
                    if (double.IsNaN(unconverted) || cpg == null || !(cpg.AnalysisResult is CpGAnalysisResult))
                        continue;
                    AddWarningAtPosition(cpg.AnalysisResult.Quality, unconverted, parameters.BisulfiteConversionControlLimits,
                        CpGWarningMessages.UncertainBisulfiteConversion, CpGWarningMessages.FailedBisulfiteConversion,
                        WarningSeverity.Warning, WarningType.WarningFactor, true, false, parameters.SaveIgnoredWarnings);
                }
            }
            return new CpGCalculateQualityResult(histogram);
        }
    }
}
