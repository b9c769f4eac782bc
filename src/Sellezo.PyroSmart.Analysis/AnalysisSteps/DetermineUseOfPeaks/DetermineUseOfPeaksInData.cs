using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    /// <summary>
    /// Holds indata properties for <see cref="DetermineUseOfPeaksAnalysis"/>.
    /// </summary>
    public class DetermineUseOfPeaksInData : IAnalysisStepInData
    {
        private TheoreticalHistogram m_theoreticalHistogram;
        private Histogram m_signalValues;

        /// <summary>
        /// An in-data without measured peaks: the peaks are chosen from the histogram alone.
        /// </summary>
        protected DetermineUseOfPeaksInData()
        {
        }

        public DetermineUseOfPeaksInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
        {
            m_theoreticalHistogram = theoreticalHistogram;
            m_signalValues = peakProperties.SignalValues;
        }

        /// <summary>
        /// Gets or sets the theoretical histogram.
        /// </summary>
        public TheoreticalHistogram TheoreticalHistogram
        {
            get { return m_theoreticalHistogram; }
            set { m_theoreticalHistogram = value; }
        }

        /// <summary>
        /// Gets or sets the measured signal values; null when there are none.
        /// </summary>
        public Histogram SignalValues
        {
            get { return m_signalValues; }
            set { m_signalValues = value; }
        }
    }
}
