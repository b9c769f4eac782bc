/*
 * Read-only view of the GT analysis settings. It offers one getter per analysis step, each
 * returning that step's parameter object, plus the peak-statistics flag. Callers cannot swap a
 * step object through this interface.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis;

    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

    /// <summary>
    /// Shares the IAnalysisMethodParameters base with the write-only
    /// ISetGTAnalysisMethodParameters. GTAnalysisParameters implements both, so one object serves
    /// as the read side and the write side.
    /// </summary>
    public interface IGTAnalysisMethodParameters: IAnalysisMethodParameters {

        MeasureBaseLineParameters MeasureBaseLineParameters {
            get;
        }

        PeakCharacterisationParameters PeakCharacterisationParameters {
            get;
        }

        ParseSequenceParameters ParseSequenceParameters {
            get;
        }

        DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters {
            get;
        }

        /// <summary>
        /// GTAnalysisParameters does not create this object in its constructor, so readers of this
        /// getter may receive null unless it was assigned.
        /// </summary>
        CreateTheoreticalHistogramParameters
           CreateTheoreticalHistogramParameters {
            get;
        }

        ComputeScaleAndDropOffParameters
            ComputeScaleAndDropOffParameters {
            get;
        }

        CompensateTheoreticalHistogramParameters
            CompensateTheoreticalHistogramParameters {
            get;
        }

        GenotypeCalculationParameters
            GenotypeCalculationParameters {
            get;
        }

        GTCalculateQualityParameters GTCalculateQualityParameters {
            get;
        }

        /// <summary>
        /// A flag indication whether peak statistics should be done.
        /// </summary>
        bool PeakStatistics {
            get;
        }
    }
}
