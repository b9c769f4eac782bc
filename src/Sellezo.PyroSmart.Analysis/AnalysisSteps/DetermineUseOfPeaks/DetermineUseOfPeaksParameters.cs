namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    /// <summary>
    /// Parameters of <see cref="DetermineUseOfPeaksAnalysis"/>.
    /// </summary>
    public class DetermineUseOfPeaksParameters : IAnalysisStepParameters
    {
        private double m_maxPeakHeight;
        private int m_nrOfIncludedQualityPeaksAfterVariableRegion;
        private int m_minimumNumberOfPeaksInWindow;
        private bool[] m_userDefinedQualityPeaks;
        private bool[] m_userDefinedScalePeaks;

        public DetermineUseOfPeaksParameters(IDetermineUseOfPeaksDefaultParameterProvider defaultParameters)
        {
            m_maxPeakHeight = defaultParameters.MaxPeakHeight;
            m_nrOfIncludedQualityPeaksAfterVariableRegion = defaultParameters.NrOfIncludedQualityPeaksAfterVariableRegion;
            m_minimumNumberOfPeaksInWindow = defaultParameters.MinimumNumberOfPeaksInWindow;
        }

        /// <summary>
        /// Gets or sets the highest ideal peak (in bases) that can be a scale peak.
        /// </summary>
        public double MaxPeakHeight
        {
            get { return m_maxPeakHeight; }
            set { m_maxPeakHeight = value; }
        }

        /// <summary>
        /// Gets or sets the number of peaks after a variable region in its quality window.
        /// </summary>
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return m_nrOfIncludedQualityPeaksAfterVariableRegion; }
            set { m_nrOfIncludedQualityPeaksAfterVariableRegion = value; }
        }

        /// <summary>
        /// Gets or sets the number of peaks before a variable region in its quality window.
        /// </summary>
        public int MinimumNumberOfPeaksInWindow
        {
            get { return m_minimumNumberOfPeaksInWindow; }
            set { m_minimumNumberOfPeaksInWindow = value; }
        }

        /// <summary>
        /// Gets or sets the quality peaks the user chose, one flag per dispensation; null to
        /// determine them.
        /// </summary>
        public bool[] UserDefinedQualityPeaks
        {
            get { return m_userDefinedQualityPeaks; }
            set { m_userDefinedQualityPeaks = value; }
        }

        /// <summary>
        /// Gets or sets the scale peaks the user chose, one flag per dispensation; null to
        /// determine them.
        /// </summary>
        public bool[] UserDefinedScalePeaks
        {
            get { return m_userDefinedScalePeaks; }
            set { m_userDefinedScalePeaks = value; }
        }
    }
}
