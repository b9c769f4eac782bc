using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The result of an AQ analysis: the result of each step, which <see cref="AQAnalysisMethod"/>
    /// fills in as the steps run.
    /// </summary>
    public class AQAnalysisMethodResult : VariablePositionAnalysisMethodResult, IAnalysisMethodResult
    {
        public ParseSequenceResult ParseSequenceAnalysisResult { get; set; }

        public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult { get; set; }

        public MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

        public PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }

        public DetermineUseOfPeaksResult DetermineUseOfPeaksResult { get; set; }

        public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult { get; set; }

        public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult { get; set; }

        public FrequencyCalculationResult FrequencyCalculationResult { get; set; }

        public AQCalculateQualityResult CalculateQualityResult { get; set; }

        /// <summary>
        /// The quality of each SNP from the quality step, every one the overall quality when that
        /// is set; without the quality step, the overall quality for each SNP of the parsed
        /// sequence, or none.
        /// </summary>
        public override List<Quality> GetSiteQualites()
        {
            List<Quality> siteQualities = new List<Quality>();
            if (CalculateQualityResult != null)
            {
                siteQualities = m_overallQuality != null
                    ? CalculateQualityResult.GetPolymorphismQualities(m_overallQuality.Quality)
                    : CalculateQualityResult.GetPolymorphismQualities();
            }
            else if (m_overallQuality != null && ParseSequenceAnalysisResult != null)
            {
                foreach (SubSequence element in ParseSequenceAnalysisResult.ParsedS2A.SubSequences)
                {
                    if (element is SNP)
                        siteQualities.Add(m_overallQuality.Quality);
                }
            }
            return siteQualities;
        }
    }
}
