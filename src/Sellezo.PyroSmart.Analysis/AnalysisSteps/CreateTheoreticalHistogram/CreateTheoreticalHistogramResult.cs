using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
	/// <summary>
	/// Holds result properties for <see cref="CreateTheoreticalHistogramResult"/>.
	/// </summary>
	public class CreateTheoreticalHistogramResult : IAnalysisStepResult
	{
		/// <summary>
		/// Reference is stored as passed, so later changes to the histogram object are seen through
		/// this result.
		/// </summary>
		private TheoreticalHistogram m_theoreticalHistogram;

		/// <summary>
		/// Initializes a new instance of the <b>CreateTheoreticalHistogramResult</b> class.
		/// </summary>
		public CreateTheoreticalHistogramResult(TheoreticalHistogram theoreticalHistogram)
		{
			// No null check is made; a caller passing null gets a result whose histogram is null.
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
