/*
 * Runs the SQA analysis of one well as a chain of steps, each fed by the one before. The baseline
 * feeds the peak characterisation, which feeds the compensation and classification, which feeds
 * the quality calculation. The peak statistics then read the classification, the total quality and
 * the peak characteristics. Each step's result is stored on the shared result object before the
 * next step reads it, so the calls cannot be reordered. The method's name and version come from
 * the executing assembly and are written on the result before any step runs.
 */
using System;
using System.Reflection;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// Sequence analysis (SQA) of one well: the baseline and the peaks of the pyrogram, the base
    /// calls with their compensation, their quality and, when switched on, the peak statistics.
    /// </summary>
    public class SQAAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        public SQAAnalysisMethod()
        {
            // Name and version are read from the assembly that holds this class, so the result
            // reports that assembly's identity and not the caller's.
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;

            // Registers four assembly names, each paired with this method's own Version; Run later
            // calls VerifyAssemblyVersions with the referenced assemblies, and that call uses this
            // list.
            m_requiredAssemblyVersions.Add("PyroSmartAnalysis", Version);
            m_requiredAssemblyVersions.Add("InitialAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("SQAAnalysisSteps", Version);
        }

        /// <summary>
        /// Runs the steps in order, each only when the results it needs are there, and fills the
        /// result given, which it returns; null when an input array is empty. A failing step leaves
        /// the result with the overall quality Error and the failure as warning.
        /// </summary>
        /// <exception cref="PyroSmartAnalysisException">The result or the parameters are of another method.</exception>
        public IAnalysisMethodResult Run(IAnalysisMethodInData inData, IAnalysisMethodParameters analysisMethodParameters,
            IAnalysisMethodResult analysisMethodResult)
        {
            // Both type checks run before anything is written on the result, so a mismatched call
            // leaves the given result untouched.
            if (!(analysisMethodResult is SQAAnalysisMethodResult))
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in SQA analysis method");
            }
            if (!(analysisMethodParameters is SQAAnalysisParameters))
            {
                throw new PyroSmartAnalysisException("Wrong parameter type (" + analysisMethodParameters.GetType().ToString() + ") in SQA analysis method");
            }
            SQAAnalysisMethodResult result = (SQAAnalysisMethodResult)analysisMethodResult;
            SQAAnalysisParameters parameters = (SQAAnalysisParameters)analysisMethodParameters;

            // Set outside the try, so a result that a failing step has marked still carries the
            // method name and version.
            result.AnalysisMethodVersion = Version;
            result.AnalysisMethodName = Name;

            try
            {
                // Inside the try, so a PyroSmartException thrown by the version check is handled
                // like a failing step; any other exception type leaves Run uncaught.
                VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());

                // If any one of the four inputs is empty, no step runs and the caller gets null,
                // although its result object already holds the name and version.
                if (inData.DispMoments.Length == 0 || inData.DispOrder.Length == 0
                    || inData.Intensities.Length == 0 || inData.TimeStamps.Length == 0)
                {
                    return null;
                }

                // A null baseline result skips the peak characterisation. The check below on the
                // peak result then also skips compensation, quality and statistics.
                result.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(
                    new MeasureBaseLineInData(inData), parameters.MeasureBaseLineParameters);
                if (result.MeasureBaseLineAnalysisResult != null)
                {
                    result.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(
                        new PeakCharacterisationInData(inData, result.MeasureBaseLineAnalysisResult),
                        parameters.PeakCharacterisationParameters);
                }

                if (result.PeakCharacterisationAnalysisResult != null)
                {
                    // The A-peak reduction factor comes from the method parameters, not from the
                    // step's own parameters, and the same factor is passed again to the peak
                    // statistics.
                    result.SQACompensateAndClassifyResult = SQACompensateAndClassifyAnalysis.Calculate(
                        new SQACompensateAndClassifyInData(inData.DispOrder, result.PeakCharacterisationAnalysisResult, parameters.APeakReductionFactor),
                        parameters.SQACompensateAndClassifyParameters);
                    // Runs straight after classification with no check between them, because it
                    // reads only the compensation result just stored.
                    result.SQACalculateQualityResult = SQACalculateQualityAnalysis.Calculate(
                        new SQACalculateQualityInData(result.SQACompensateAndClassifyResult),
                        parameters.SQACalculateQualityParameters);

                    // Classification is read through the result's view of the compensation result.
                    // The statistics parameters are built fresh on each run from the run name,
                    // well number and reduction factor. The value that Calculate returns is not
                    // kept on the result.
                    if (parameters.PeakStatistics)
                    {
                        SQAPeakStatisticsAnalysis.Calculate(
                            new SQAPeakStatisticsInData(result.Classification, result.SQACalculateQualityResult.TotalQuality, result.PeakCharacterisationAnalysisResult),
                            new PeakStatisticsParameters(parameters.RunName, parameters.WellNr, parameters.APeakReductionFactor));
                    }
                }
            }
            catch (PyroSmartException ex)
            {
                // Results of steps that finished before the failure stay on the result; steps
                // after it never run.
                HandleAnalysisException(result, ex);
            }
            // Reached after a caught failure as well, so the caller receives the partly filled
            // result rather than an exception.
            return result;
        }

        /// <summary>
        /// An explicit interface implementation that forwards to the base class Version.
        /// </summary>
        Version IAnalysisMethod.Version
        {
            get { return base.Version; }
        }
    }
}
