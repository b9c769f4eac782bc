using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
	/// <summary>
	/// Holds indata properties for <see cref="ComputeScaleAndDropOffAnalysis"/>.
	/// </summary>
    public class ComputeScaleAndDropOffInData : IAnalysisStepInData
	{
		private TheoreticalHistogram m_theoreticalHistogram;
        private Histogram m_measuredIntensities;
        private bool[] m_usedAsScalePeaks;
        private double m_realPeakLevel;

		/// <summary>
		/// Initializes a new instance of the <b>ComputeScaleAndDropOffInData</b> class.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram object.</param>
        /// <param name="usedAsScalePeaks">Flags indicating which peaks were used by the algorithm to make the scale (ref peaks).</param>
        /// <param name="peakProperties">The MeasuredValues and properties of the measured peaks.</param>
		public ComputeScaleAndDropOffInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties, bool[] usedAsScalePeaks)
		{
            // Both checks run before any field is set, so a failed call leaves no partly filled
            // object.
            if (theoreticalHistogram == null) throw new ArgumentNullException("theoreticalHistogram");
            if (peakProperties == null) throw new ArgumentNullException("peakProperties");
			m_theoreticalHistogram = theoreticalHistogram;
			// Only the signal values and the real peak level are taken from the provider;
			// signal-to-noise values and real peaks are not carried into this step.
			m_measuredIntensities = peakProperties.SignalValues;
            // Not checked for null, unlike the other two arguments; its length is not matched to
            // the histogram either.
            m_usedAsScalePeaks = usedAsScalePeaks;
            // Read once here, so a later change on the provider does not reach this object.
            m_realPeakLevel = peakProperties.RealPeakLevel;
		}

		/// <summary>
		/// Gets or sets the theoretical histogram object.
		/// </summary>
		public TheoreticalHistogram TheoreticalHistogram
		{
			get { return m_theoreticalHistogram; }
			set { m_theoreticalHistogram = value; }
		}

		/// <summary>
		/// Gets or sets the measured intensities histogram object.
		/// </summary>
		public Histogram MeasuredIntensities
		{
			get { return m_measuredIntensities; }
			set { m_measuredIntensities = value; }
		}
		/// <summary>
		/// Gets or sets the flags indicating which peaks were used by the algorithm to make the scale (ref peaks).
		/// </summary>
		/// <value>The flags indicating which peaks were used by the algorithm to make the scale (ref peaks).</value>
		public bool[] UsedAsScalePeaks
		{
			get { return m_usedAsScalePeaks; }
			set { m_usedAsScalePeaks = value; }
		}

		/// <summary>
		/// Gets or sets the level above which transitions will be considered equal to real peak levels.
		/// The transition between "real peak levels" and "levels that may be real peaks" is set to the baseline o the data is to noisy.
		/// </summary>
		/// <value>The real peak level.</value>
		public double RealPeakLevel
		{
			get { return m_realPeakLevel; }
			set { m_realPeakLevel = value; }
		}
	}
}
