/*
 * Holds the outcome of a Pyrogram characterisation run: the baseline measurement step result, the
 * peak characterisation step result, and the name and version of the method that produced them.
 * PyrogramCharacterisationMethod.Run fills in the name, version and baseline result. It sets the
 * peak result only when the baseline result is not null. The array and scalar properties hold no
 * values of their own and read straight through to these two step results.
 */
using System;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    public class PyrogramCharacterisationMethodResult : IPyrogramCharacterisationMethodResult
    {
        /// <summary>
        /// Both step results start as null, and the getters below dereference them without a check.
        /// Reading a derived property before the matching step result is set therefore throws
        /// NullReferenceException.
        /// </summary>
        private MeasureBaseLineResult m_measureBaseLineAnalysisResult;
        private PeakCharacterisationResult m_peakCharacterisationAnalysisResult;

        private Version analysisMethodVersion;
        private string analysisMethodName;

        public PyrogramCharacterisationMethodResult()
        {

        }

        /// <summary>
        /// Reads the peak characterisation step's unmodified signal values. It needs
        /// PeakCharacterisationAnalysisResult to be set, which Run skips when the baseline step
        /// returned null; the other peak and reagent properties share this need.
        /// </summary>
        public double[] SignalValues
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.
                    UnModifiedSignalValues.GetIntensities();
            }
        }

        public double[] PeakAreas
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.
                    PeakAreas.GetIntensities();
            }
        }

        public double[] PeakWidths
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.
                    PeakWidths.GetIntensities();
            }
        }

        public double[] SignalToNoise
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.
                    SignalToNoiseValues.GetIntensities();
            }
        }

        /// <summary>
        /// BaselineOffset and ESNoise come from the baseline measurement step instead. They can be
        /// read whenever that result is set, even if peak characterisation did not run.
        /// </summary>
        public double[] BaselineOffset
        {
            get
            {
                return m_measureBaseLineAnalysisResult.OffsetValues.
                    GetIntensities();
            }
        }

        public double ESNoise
        {
            get
            {
                return m_measureBaseLineAnalysisResult.RmsESValue;
            }
        }
 
        public double ReagentPeakHeight
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.ReagentPeakHeight;
            }
        }

        public double ReagentPeakWidth
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.ReagentPeakWidth;
            }
        }

        public double ReagentPeakArea
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.ReagentPeakArea;
            }
        }

        public double ReagentPeakSignalToNoise
        {
            get
            {
                return m_peakCharacterisationAnalysisResult.
                    ReagentPeakSignalToNoise;
            }
        }

        /// <summary>
        /// Run assigns this before building the peak characterisation input, which takes the
        /// baseline result as an argument.
        /// </summary>
        public MeasureBaseLineResult MeasureBaseLineAnalysisResult
        {
            get { return m_measureBaseLineAnalysisResult; }
            set { m_measureBaseLineAnalysisResult = value; }
        }

        public PeakCharacterisationResult PeakCharacterisationAnalysisResult
        {
            get { return m_peakCharacterisationAnalysisResult; }
            set { m_peakCharacterisationAnalysisResult = value; }
        }
        #region IPyrogramCharacterisationMethodResult Members

        public Version AnalysisMethodVersion
        {
            get { return analysisMethodVersion; }
            set { analysisMethodVersion = value; }
        }

        public string AnalysisMethodName
        {
            get { return analysisMethodName; }
            set { analysisMethodName = value; }
        }

        #endregion
    }
}
