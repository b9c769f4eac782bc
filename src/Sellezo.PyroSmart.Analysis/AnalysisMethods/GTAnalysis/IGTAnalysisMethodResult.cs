namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using System.Collections.Generic;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;

    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.Utils;

    /// <summary>
    /// Also includes the pyrogram characterisation members, so the peak and baseline values can be
    /// read through this interface.
    /// </summary>
    public interface IGTAnalysisMethodResult : 
        IPyrogramCharacterisationMethodResult, IAnalysisMethodResult {
        /// <summary>
        /// Overridden method must return the number of regions to be
        /// shown in the polygenwindow
        /// </summary>
        int GetNrOfRegions();

        /// <summary>
        /// Returns the polymorphism analysis result
        /// </summary>
        /// <param name="polyIdx">The polymorphism index</param>
        PolymorphismAnalysisResult GetSiteResult(int polyIdx);

        /// <summary>
        /// Returns the genotype result
        /// </summary>
        /// <param name="polyIdx">The polymorphism index</param>
        GenotypeResult GetSiteGenotypeResult(int polyIdx);

        /// <summary>
        /// Returns the overall quality for the polymorphism
        /// </summary>
        /// <param name="polyIdx">The polymorphism index</param>
        Quality GetSiteQuality(int polyIdx);

        /// <summary>
        /// Returns a list of the valid polymorphism indices
        /// </summary>
        List<int> GetAnalyzedSNPIndices();

        /// <summary>
        /// Gets a list of qualities per polymorphism
        /// </summary>
        List<Quality> GetSiteQualites();

        /// <summary>
        /// Returns the analysis result for the specified region.
        /// </summary>
        PolymorphismAnalysisResult GetRegionAnalysisResult(int regionIdx);

        /// <summary>
        /// Returns all warnings that has occured in the complete analysis.
        /// </summary>
        /// <returns>List of warnings. May be empty but not null</returns>
        List<Warning> GetOverallWarnings();

        /// <summary>
        /// gets the compensated theoretic histograms per region
        /// </summary>
        decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);

        /// <summary>
        /// Gets the total quality of the pyrosequencing analysis
        /// where the 
        /// </summary>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">
        /// the quality is OK as long as the number of checked
        /// and failed polymorphisms ar lower than this level</param>
        /// <param name="maximalNrFailedForCheckedQuality">the quality is 
        /// changed to checked as long as the number of polymorphisms that
        /// has failed to pass this level</param>
        Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality,
            int maximalNrFailedForCheckedQuality);
    }
}
