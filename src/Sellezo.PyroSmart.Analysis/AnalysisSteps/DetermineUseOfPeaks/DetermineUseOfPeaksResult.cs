using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
	/// <summary>
	/// Holds result properties for <see cref="DetermineUseOfPeaksResult"/>.
	/// </summary>
	public class DetermineUseOfPeaksResult : IAnalysisStepResult
	{
		/// <summary>
		/// The three arrays are stored as passed with no length or null checks; consumers must not
		/// assume they match the histogram length.
		/// </summary>
		private bool[] m_scalePeaks;
		private bool[] m_qualityPeaks;
        /// <summary>
        /// True marks peaks within or between the quality windows.
        /// </summary>
        private bool[] m_allPeaksWithinAndBetweenQWins;

		/// <summary>
		/// Initializes a new instance of the <b>DetermineUseOfPeaksResult</b> class.
		/// </summary>
		public DetermineUseOfPeaksResult(bool[] scalePeaks, bool[] qualityPeaks, bool[] allPeaksWithinAndBetweenQWins)
		{
			this.m_scalePeaks = scalePeaks;
            this.m_qualityPeaks = qualityPeaks;
            this.m_allPeaksWithinAndBetweenQWins = allPeaksWithinAndBetweenQWins;
       }

		/// <summary>
		/// Gets or sets the bool[] holding true for peaks that should be used as scalepeaks.
		/// </summary>
		public bool[] ScalePeaks
		{
            get { return this.m_scalePeaks; }
            set { this.m_scalePeaks = value; }
		}

		/// <summary>
		/// Gets or sets the bool[] holding true for peaks that should be used as qualitypeaks.
		/// </summary>
		public bool[] QualityPeaks
		{
            get { return this.m_qualityPeaks; }
            set { this.m_qualityPeaks = value; }
		}

		/// <summary>
		/// Gets or sets the bool[] holding true for peaks that all QWindow peaks.
		/// </summary>
		public bool[] AllPeaksWithinAndBetweenQWins
		{
            get { return this.m_allPeaksWithinAndBetweenQWins; }
            set { this.m_allPeaksWithinAndBetweenQWins = value; }
        }
	}
}
