/*
 * Declares the parameter set a CpG analysis method carries: one parameter object per analysis
 * step, covering baseline measurement, peak characterisation, sequence parsing, peak use,
 * theoretical histogram creation, scale and drop-off, compensation, methylation calculation and
 * quality calculation, plus a PeakStatistics switch.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;


namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
	public interface ICpGAnalysisMethodParameters:IAnalysisMethodParameters
    {
        MeasureBaseLineParameters MeasureBaseLineParameters { get; }
		PeakCharacterisationParameters PeakCharacterisationParameters { get; }
        ParseSequenceParameters ParseSequenceParameters { get; }
        /// <summary>
        /// Peak use and quality calculation take CpG-specific parameter types, while the other
        /// steps use the general ones.
        /// </summary>
        CpGDetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; }
        CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; }
        ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; }
        CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; }
        MethylationCalculationParameters MethylationCalculationParameters { get; }
        CpGCalculateQualityParameters CalculateQualityParameters { get; }

		bool PeakStatistics { get; }
	}
}
