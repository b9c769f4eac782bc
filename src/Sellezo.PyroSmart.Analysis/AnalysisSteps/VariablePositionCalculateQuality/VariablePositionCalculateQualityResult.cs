using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
	/// <summary>
	/// Holds result properties for <see cref="VariablePositionCalculateQualityAnalysis"/>.
	/// </summary>
	public class VariablePositionCalculateQualityResult : IAnalysisStepResult
	{
		/// <summary>
		/// Read-only from outside: unlike the other results this one has no setter, so the
		/// histogram can only be set at construction.
		/// </summary>
		private TheoreticalHistogram m_theoreticalHistogram;

		/// <summary>
		/// Initializes a new instance of the <b>VariablePositionCalculateQualityResult</b> class.
		/// </summary>
		public VariablePositionCalculateQualityResult(TheoreticalHistogram theoreticalHistogram)
		{
            // Stored as passed with no null check.
            this.m_theoreticalHistogram = theoreticalHistogram;
        }

		/// <summary>
		/// Gets the theoretical histogram.
		/// </summary>
		public TheoreticalHistogram TheoreticalHistogram
		{
			get { return this.m_theoreticalHistogram; }
		}
	}
}
