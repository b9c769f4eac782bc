using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// The default parameters of every step of a CpG analysis, including dispensation order
    /// generation, from one provider.
    /// </summary>
    public interface ICpGDefaultParameterProvider :
        IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider,
        IParseSequenceDefaultParameterProvider,
        ICreateTheoreticalHistogramDefaultParameterProvider,
        ICpGDetermineUseOfPeaksDefaultParameterProvider,
        ICompensateTheoreticalHistogramDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider,
        IMethylationCalculationDefaultParameterProvider,
        ICpGCalculateQualityDefaultParameterProvider,
        ICpGDispensationOrderGenerationDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider
    {
    }
}
