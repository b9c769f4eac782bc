using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using System;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
    /// <summary>   A Variable Position peak statistics in data. </summary>
    public class VarPosPeakStatisticsInData : IAnalysisStepInData
    {
        private TheoreticalHistogram m_idealTheoreticalHistogram;
        private Histogram m_signalValues;
        private Histogram m_signalToNoiseValues;
        private int[] m_realPeaks;
        private Quality m_totalQuality;
     
        /// <summary>   Constructor, takes the values from the peak properties provider. </summary>
        /// <param name="theoreticalHistogram"> The theoretical histogram. </param>
        /// <param name="totalQuality">         The total quality. </param>
        /// <param name="peakProperties">       Properties of the peak, != null. </param>
        public VarPosPeakStatisticsInData(TheoreticalHistogram theoreticalHistogram, Quality totalQuality, IPeakPropertiesProvider peakProperties)
        {
            // Only peakProperties is checked; theoreticalHistogram and totalQuality are stored
            // even when null.
            if (peakProperties == null)
                throw new ArgumentNullException("peakProperties");

            m_idealTheoreticalHistogram = theoreticalHistogram;
			// The cast throws InvalidCastException unless the provider also implements
			// ISignalValuesProvider, so passing a non-null provider is not enough.
			m_signalValues              = ((ISignalValuesProvider)peakProperties).SignalValues;
			m_signalToNoiseValues       = peakProperties.SignalToNoiseValues;
			// Keeps the provider's array reference rather than a copy.
			m_realPeaks                 = peakProperties.RealPeaks;
            m_totalQuality              = totalQuality;
		}

        /// <summary>   Gets or sets the ideal histogram. </summary>
        /// <value> The ideal histogram. </value>
        public TheoreticalHistogram IdealTheoreticalHistogram
        {
            get
			{			return m_idealTheoreticalHistogram ?? null;			}
            set
			{			m_idealTheoreticalHistogram = value;				}
        }
        /// <summary>   Gets or sets the signal values. </summary>
        /// <value> The signal values. </value>
        public Histogram SignalValues
        {
			get
			{			return m_signalValues ?? null;						}
			set
			{			m_signalValues = value;								}
        }
		/// <summary>   Gets or sets the signal to noise values. </summary>
		/// <value> The signal to noise values. </value>
		public Histogram SignalToNoiseValues
        {
			get
			{			return m_signalToNoiseValues ?? null;				}
			set
			{			m_signalToNoiseValues = value;						}
		}
		/// <summary>   Gets or sets the real peaks. </summary>
		/// <value> The real peaks. </value>
		public int[] RealPeaks
        {
			get
			{			return m_realPeaks ?? null;							}
			set
			{			m_realPeaks = value;								}
		}
        /// <summary>   Gets or sets the total quality </summary>
        public Quality TotalQuality
        {
            get
            { return m_totalQuality; }
            set
            { m_totalQuality = value; }
        }
    }
}
