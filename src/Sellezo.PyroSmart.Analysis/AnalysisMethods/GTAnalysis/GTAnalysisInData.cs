/*
 * Input type for a GT analysis run. It carries the raw signal intensities, their time stamps, the
 * dispensation moments, the dispensation order string and the sequence to analyze.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using System;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
    using Sellezo.PyroSmart.Utils;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

    [Serializable]
    public class GTAnalysisInData:VarablePositionAnalysisMethodInData {
        /// <summary>
        /// Adds no members of its own. All five arguments go to the base constructor unchanged and
        /// in the same order, so any storage or checking is left to the base class.
        /// </summary>
        public GTAnalysisInData(double[] intensities, int[] timeStamps,
            int[] dispMoments, string dispOrder, string sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze) {
        }
    }
}
