/*
 * Gathers the results of the four SQA steps and exposes their values through the pyrogram
 * characterisation and SQA result interfaces. The baseline and peak results start null and are
 * filled by the analysis method as steps succeed, so their views return null arrays or NaN until
 * then. The compensation and quality results are created empty in the constructor. The base call,
 * count and warning views therefore read them without null checks, as long as no setter replaces
 * them with null.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// A view over the step results of a well's SQA analysis. The pyrogram characteristics are
    /// null while their step result is missing; the base calls and their quality start empty.
    /// </summary>
    public class SQAAnalysisMethodResult : BaseAnalysisMethodResult, ISQAAnalysisMethodResult
    {
        public SQAAnalysisMethodResult()
        {
            // Created empty so that the base call and quality views still return their initial
            // values when those steps never run.
            SQACompensateAndClassifyResult = new SQACompensateAndClassifyResult();
            SQACalculateQualityResult = new SQACalculateQualityResult();
        }

        public MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

        public PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }

        public SQACompensateAndClassifyResult SQACompensateAndClassifyResult { get; set; }

        public SQACalculateQualityResult SQACalculateQualityResult { get; set; }

        #region IPyrogramCharacterisationMethodResult Members

        public double[] SignalValues
        {
            // Reads the unmodified signal values of the peak step, not the compensated data
            // returned by GetCompensatedSignalValues.
            get { return PeakCharacterisationAnalysisResult == null ? null : PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities(); }
        }

        public double[] PeakAreas
        {
            get { return PeakCharacterisationAnalysisResult == null ? null : PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities(); }
        }

        public double[] PeakWidths
        {
            get { return PeakCharacterisationAnalysisResult == null ? null : PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities(); }
        }

        public double[] SignalToNoise
        {
            get { return PeakCharacterisationAnalysisResult == null ? null : PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities(); }
        }

        public double[] BaselineOffset
        {
            // Comes from the baseline result. When the baseline step succeeded but peak
            // characterisation returned null, this array exists while the peak arrays above are
            // null.
            get { return MeasureBaseLineAnalysisResult == null ? null : MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities(); }
        }

        /// <summary>
        /// Gets the noise of the reagent part of the trace; NaN without a baseline.
        /// </summary>
        public double ESNoise
        {
            get { return MeasureBaseLineAnalysisResult == null ? double.NaN : MeasureBaseLineAnalysisResult.RmsESValue; }
        }

        /// <summary>
        /// The reagent peak values are NaN without peak characteristics.
        /// </summary>
        public double ReagentPeakHeight
        {
            get { return PeakCharacterisationAnalysisResult == null ? double.NaN : PeakCharacterisationAnalysisResult.ReagentPeakHeight; }
        }

        public double ReagentPeakWidth
        {
            get { return PeakCharacterisationAnalysisResult == null ? double.NaN : PeakCharacterisationAnalysisResult.ReagentPeakWidth; }
        }

        public double ReagentPeakArea
        {
            get { return PeakCharacterisationAnalysisResult == null ? double.NaN : PeakCharacterisationAnalysisResult.ReagentPeakArea; }
        }

        public double ReagentPeakSignalToNoise
        {
            get { return PeakCharacterisationAnalysisResult == null ? double.NaN : PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise; }
        }

        #endregion

        #region ISQAAnalysisMethodResult Members

        public Histogram Classification
        {
            // No null check here, unlike the views above: this relies on the compensation result
            // set in the constructor.
            get { return SQACompensateAndClassifyResult.Classification; }
        }

        public double NormAmp
        {
            get { return SQACompensateAndClassifyResult.NormAmp; }
        }

        public string BasecalledSequence
        {
            get { return SQACompensateAndClassifyResult.BasecalledSequence; }
        }

        public int NrGoodBases
        {
            // The base and dispensation counts all come from the quality result; before that step
            // runs they hold its initial values.
            get { return SQACalculateQualityResult.NrGoodBases; }
        }

        public int NrUncertainBases
        {
            get { return SQACalculateQualityResult.NrUncertainBases; }
        }

        public int NrFailedBases
        {
            get { return SQACalculateQualityResult.NrFailedBases; }
        }

        public int NrOfGoodDispensations
        {
            get { return SQACalculateQualityResult.NrOfGoodDispensations; }
        }

        public int NrOfUncertainDispensations
        {
            get { return SQACalculateQualityResult.NrOfUncertainDispensations; }
        }

        public int NrOfFailedDispensations
        {
            get { return SQACalculateQualityResult.NrOfFailedDispensations; }
        }

        public decimal[] GetCompensatedSignalValues()
        {
            // Each double is cast to decimal, for example 1.25 becomes 1.25m. The explicit cast
            // throws OverflowException for NaN, infinity or a magnitude beyond the range of
            // decimal.
            return Array.ConvertAll(SQACompensateAndClassifyResult.CompensatedData.GetIntensities(), value => (decimal)value);
        }

        public double[,] DropOffFunctions
        {
            // Returns the stored two-dimensional array as it is, with no null guard beyond the
            // constructor's empty result.
            get { return SQACompensateAndClassifyResult.DropOffFunctions; }
        }

        /// <summary>
        /// Gets the warnings of the quality step, then those of an analysis that failed.
        /// </summary>
        public List<Warning> WarningMessages
        {
            get
            {
                // A new list is built on every read, so adding to it does not change the quality
                // step's warnings. For example, two quality warnings and one overall warning give
                // the list q1, q2, o1.
                List<Warning> warnings = new List<Warning>(SQACalculateQualityResult.Warnings);
                warnings.AddRange(GetOverallWarnings());
                return warnings;
            }
        }

        #endregion
    }
}
