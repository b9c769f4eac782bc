/*
 * Runs the CpG steps for one well in a fixed order and stores each step's result on the
 * CpGAnalysisMethodResult the caller passes in. Two chains start independently: the sequence chain
 * (parse sequence, then theoretical histogram) and the signal chain (baseline, then peak
 * characterisation). The use-of-peaks, scale and drop-off, methylation and quality steps combine
 * their results, and peak statistics runs last when enabled. Each later step runs only when the
 * results it reads are non-null, so one missing result skips everything downstream while earlier
 * results stay. A PyroSmartException from inside the try becomes the Error overall quality instead
 * of propagating.
 */
using System;
using System.Reflection;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// Runs the CpG analysis of one well: the steps of every variable position analysis, the
    /// methylation level of each CpG site and its quality, with the bisulfite treatment check.
    /// </summary>
    public class CpGAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        /// <summary>
        /// Name and version are those of the assembly this class is built into.
        /// </summary>
        public CpGAnalysisMethod()
        {
            // Both values come from the executing assembly, the one this class is compiled into.
            // That version becomes the minimum for each of the six assemblies registered below.
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;
            // If a referenced GeneralAnalysisSteps has a lower version than this assembly,
            // VerifyAssemblyVersions throws at the start of Run. An equal or newer version passes.
            m_requiredAssemblyVersions.Add("PyroSmartAnalysis", Version);
            m_requiredAssemblyVersions.Add("InitialAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("VariablePositionAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("AQAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("CpGAnalysisSteps", Version);
        }

        /// <summary>
        /// Fills the given CpGAnalysisMethodResult and returns it; null when the pyrogram is
        /// empty. Each step runs only when the results it needs are there; an analysis exception
        /// becomes the overall quality Error with its message.
        /// </summary>
        /// <exception cref="PyroSmartAnalysisException">Wrong result, in data or parameter type.</exception>
        public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData,
                                         IAnalysisMethodParameters analysisMethodParameters,
                                         IAnalysisMethodResult analysisMethodResult)
        {
            // These type checks run before the try block, so a wrong argument type reaches the
            // caller as an exception instead of becoming an Error quality on the result.
            if (!(analysisMethodResult is CpGAnalysisMethodResult))
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in CpG analysis method");
            // The in data must also provide theoretical data, because the parse sequence step is
            // built from it through ITheoreticalDataProvider.
            if (!(analysisMethodInData is ITheoreticalDataProvider))
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodInData.GetType().ToString() + ") in CpG analysis method");
            if (!(analysisMethodParameters is ICpGAnalysisMethodParameters))
                throw new PyroSmartAnalysisException("Wrong parameter type (" + analysisMethodParameters.GetType().ToString() + ") in CpG analysis method");

            CpGAnalysisMethodResult result = (CpGAnalysisMethodResult)analysisMethodResult;
            ICpGAnalysisMethodParameters parameters = (ICpGAnalysisMethodParameters)analysisMethodParameters;
            // Name and version are set before any step runs, so a result that ends with Error
            // quality still says which method and version produced it.
            result.AnalysisMethodVersion = Version;
            result.AnalysisMethodName = Name;

            try
            {
                // The version check runs on every call, before the empty-data test and before any
                // step.
                VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());

                // If the dispensation moment, dispensation order, intensity or time stamp array is
                // empty, the run returns null rather than the result object, even though that
                // object already carries name and version.
                if (analysisMethodInData.DispMoments.Length == 0 || analysisMethodInData.DispOrder.Length == 0 ||
                    analysisMethodInData.Intensities.Length == 0 || analysisMethodInData.TimeStamps.Length == 0)
                    return null;

                // With peak statistics on, the user-defined quality peaks are cleared on the
                // parameters before the use-of-peaks step reads them.
                if (parameters.PeakStatistics)
                    parameters.DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = null;

                result.ParseSequenceAnalysisResult = ParseSequenceAnalysis.Calculate(
                    new ParseSequenceInData((ITheoreticalDataProvider)analysisMethodInData), parameters.ParseSequenceParameters);
                if (result.ParseSequenceAnalysisResult != null)
                {
                    // The histogram is validated right after it is created, so every later step,
                    // compensation included, works on the validated histogram.
                    result.CreateTheoreticalHistogramResult = CreateTheoreticalHistogramAnalysis.Calculate(
                        new CreateTheoreticalHistogramInData(analysisMethodInData, result.ParseSequenceAnalysisResult.ParsedS2A),
                        parameters.CreateTheoreticalHistogramParameters);
                    // Sites the CpG analysis cannot tell apart are no longer analyzed.
                    result.CreateTheoreticalHistogramResult.TheoreticalHistogram.Validate(new CpGTheoreticalHistogramConstraint());
                }

                // The signal chain does not depend on the sequence chain; baseline and peak
                // characterisation run even when sequence parsing gave no result.
                result.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(
                    new MeasureBaseLineInData(analysisMethodInData), parameters.MeasureBaseLineParameters);
                if (result.MeasureBaseLineAnalysisResult != null)
                    result.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(
                        new PeakCharacterisationInData(analysisMethodInData, result.MeasureBaseLineAnalysisResult),
                        parameters.PeakCharacterisationParameters);

                // Use of peaks is the first step that needs results from both chains.
                if (result.CreateTheoreticalHistogramResult != null && result.PeakCharacterisationAnalysisResult != null)
                    result.DetermineUseOfPeaksResult = CpGDetermineUseOfPeaksAnalysis.Calculate(
                        new CpGDetermineUseOfPeaksInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram,
                            result.PeakCharacterisationAnalysisResult),
                        parameters.DetermineUseOfPeaksParameters);

                // Compensation needs only the histogram, so it still runs when the signal chain
                // failed; scale and drop-off below then skip.
                if (result.CreateTheoreticalHistogramResult != null)
                    result.CompensateTheoreticalHistogramResult = CompensateTheoreticalHistogramAnalysis.Calculate(
                        new CompensateTheoreticalHistogramInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram),
                        parameters.CompensateTheoreticalHistogramParameters);

                // Takes the compensated histogram and the scale peaks chosen by the use-of-peaks
                // step.
                if (result.CompensateTheoreticalHistogramResult != null && result.PeakCharacterisationAnalysisResult != null &&
                    result.DetermineUseOfPeaksResult != null)
                    result.ComputeScaleAndDropOffResult = ComputeScaleAndDropOffAnalysis.Calculate(
                        new ComputeScaleAndDropOffInData(result.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram,
                            result.PeakCharacterisationAnalysisResult, result.DetermineUseOfPeaksResult.ScalePeaks),
                        parameters.ComputeScaleAndDropOffParameters);

                // Reads the compensated histogram as returned by scale and drop-off, not the one
                // from the compensation step.
                if (result.ComputeScaleAndDropOffResult != null && result.PeakCharacterisationAnalysisResult != null)
                    result.MethylationCalculationResult = MethylationCalculationAnalysis.Calculate(
                        new MethylationCalculationInData(result.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram,
                            result.PeakCharacterisationAnalysisResult),
                        parameters.MethylationCalculationParameters);

                // Quality runs only when all five earlier results it reads are present. It takes
                // the histogram as returned by methylation calculation.
                if (result.MethylationCalculationResult != null && result.MeasureBaseLineAnalysisResult != null &&
                    result.PeakCharacterisationAnalysisResult != null && result.ComputeScaleAndDropOffResult != null &&
                    result.DetermineUseOfPeaksResult != null)
                    result.CalculateQualityResult = CpGCalculateQualityAnalysis.Calculate(
                        new CpGCalculateQualityInData(analysisMethodInData, result.MethylationCalculationResult.TheoreticalHistogram,
                            result.MeasureBaseLineAnalysisResult, result.PeakCharacterisationAnalysisResult,
                            result.ComputeScaleAndDropOffResult, result.DetermineUseOfPeaksResult),
                        parameters.CalculateQualityParameters);

                // Peak statistics needs only the created histogram and peak characterisation, so
                // it runs even when quality was skipped. Its return value is not stored on the
                // result.
                if (parameters.PeakStatistics && result.PeakCharacterisationAnalysisResult != null &&
                    result.CreateTheoreticalHistogramResult != null)
                    VarPosPeakStatisticsAnalysis.Calculate(
                        new VarPosPeakStatisticsInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram,
                            result.GetTotalQuality(0, 0), result.PeakCharacterisationAnalysisResult),
                        new PeakStatisticsParameters(parameters.RunName, parameters.WellNr,
                            parameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
            }
            catch (PyroSmartException ex)
            {
                // Results of the steps that finished before the exception stay on the result; only
                // the overall quality and its warning are replaced.
                HandleAnalysisException(result, ex);
            }
            // Returns the same object the caller passed in, filled or partly filled, after an
            // exception as well.
            return result;
        }

        /// <summary>
        /// Explicit implementation, so the interface property returns the base class Version set in
        /// the constructor.
        /// </summary>
        Version IAnalysisMethod.Version
        {
            get { return Version; }
        }
    }
}
