using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
	/// <summary>
	/// Holds indata properties for <see cref="CompensateTheoreticalHistogramInData"/>.
	/// </summary>
	public class CompensateTheoreticalHistogramInData : IAnalysisStepInData
	{
		/// <summary>
		/// Stored as passed with no null check; the setter lets a step swap in a compensated
		/// histogram.
		/// </summary>
		private TheoreticalHistogram m_theoreticalHistogram;

		/// <summary>
		/// Initializes a new instance of the <b>CompensateTheoreticalHistogramInData</b> class.
		/// </summary>
		public CompensateTheoreticalHistogramInData(TheoreticalHistogram theoreticalHistogram)
		{
            this.m_theoreticalHistogram = theoreticalHistogram;
        }

		/// <summary>
		/// Gets or sets the theoretical histogram.
		/// </summary>
		public TheoreticalHistogram TheoreticalHistogram
		{
            
            get { return this.m_theoreticalHistogram; }
            set { this.m_theoreticalHistogram = value; }
		}
	}
}
