/*
 * Bundles the settings for one Pyrogram characterisation run: the parameter objects for the
 * baseline measurement and peak characterisation steps, plus a run name and well number. Run reads
 * the step objects through IPyrogramCharacterisationMethodParameters.
 */
using System;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    public class PyrogramCharacterisationParameters : IPyrogramCharacterisationMethodParameters
    {
        /// <summary>
        /// A single default provider feeds both step parameter objects, so both start from the same
        /// application-scoped values. The setters below can replace either object afterwards.
        /// </summary>
        public PyrogramCharacterisationParameters()
        {
            InitialAnalysisStepsDefaultParameters defaultParameterProvider
                = new InitialAnalysisStepsDefaultParameters();
            m_measureBaseLineParameters
                = new MeasureBaseLineParameters(defaultParameterProvider);
            m_peakCharacterisationParameters
                = new PeakCharacterisationParameters(defaultParameterProvider);
        }
        private int m_wellNr;

        private MeasureBaseLineParameters m_measureBaseLineParameters;

        private PeakCharacterisationParameters
            m_peakCharacterisationParameters;

        /// <summary>
        /// Starts as an empty string rather than null, while WellNr starts at 0.
        /// </summary>
        private string m_runName = String.Empty;

        public MeasureBaseLineParameters MeasureBaseLineParameters
        {
            get { return m_measureBaseLineParameters; }
            set { m_measureBaseLineParameters = value; }
        }

        public PeakCharacterisationParameters PeakCharacterisationParameters
        {
            get { return m_peakCharacterisationParameters; }
            set { m_peakCharacterisationParameters = value; }
        }

        public string RunName
        {
            get { return m_runName; }
            set { m_runName = value; }
        }

        public int WellNr
        {
            get { return m_wellNr; }
            set { m_wellNr = value; }
        }
    }
}
