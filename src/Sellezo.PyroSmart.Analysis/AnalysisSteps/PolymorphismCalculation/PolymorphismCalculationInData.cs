using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation
{
	/// <summary>
	/// Holds indata properties for <see cref="PolymorphismCalculationAnalysis"/>.
	/// </summary>
	public class PolymorphismCalculationInData : IAnalysisStepInData
	{
		private TheoreticalHistogram m_theoreticalHistogram;
		private Histogram m_signalValues;
		private Histogram m_signalToNoiseValues;
		private int[] m_realPeaks;
        private double m_realPeakLevel;

		/// <summary>
		/// Initializes a new instance of the <b>PolymorphismCalculationInData</b> class.
		/// </summary>
		/// <param name="theoreticalHistogram">Theoretical histogram.</param>
        /// <param name="peakProperties">The MeasuredValues and properties of the measured peaks.</param>
        public PolymorphismCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
		{
            // Only the peak provider is checked; the theoretical histogram may be null here.
            if (peakProperties == null) throw new ArgumentNullException("peakProperties");
            m_theoreticalHistogram = theoreticalHistogram;
			// Values are copied out of the provider at construction, so later changes on the
			// provider itself are not picked up.
			m_signalValues = peakProperties.SignalValues;
			m_signalToNoiseValues = peakProperties.SignalToNoiseValues;
			// The array reference is shared with the provider, so changes to its elements stay
			// visible.
			m_realPeaks = peakProperties.RealPeaks;
            m_realPeakLevel = peakProperties.RealPeakLevel;
		}

		/// <summary>
		/// Gets or sets the theoretical histogram.
		/// </summary>
		public TheoreticalHistogram	TheoreticalHistogram
		{
			get { return m_theoreticalHistogram; }
			set { m_theoreticalHistogram = value; }
		}

		/// <summary>
		/// Gets or sets the signal values.
		/// </summary>
		/// <value>The signal values.</value>
		public Histogram SignalValues
		{
			get { return m_signalValues; }
			set { m_signalValues = value; }
		}

		/// <summary>
		/// Gets or sets the signal to noise values.
		/// </summary>
		/// <value>The signal to noise values.</value>
		public Histogram SignalToNoiseValues
		{
			get { return m_signalToNoiseValues; }
			set { m_signalToNoiseValues = value; }
		}

		/// <summary>
		/// Gets or sets the real peaks.
		/// </summary>
		/// <value>The real peaks.</value>
		public int[] RealPeaks
		{
			get { return m_realPeaks; }
			set { m_realPeaks = value; }
		}

		/// <summary>
		/// Gets or sets the real peak level.
		/// </summary>
		/// <value>The real peak level.</value>
		public double RealPeakLevel
		{
			get { return m_realPeakLevel; }
			set { m_realPeakLevel = value; }
		}

	}
}
