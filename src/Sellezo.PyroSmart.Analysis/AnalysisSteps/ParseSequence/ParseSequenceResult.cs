using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence
{
	/// <summary>
	/// Holds result properties for <see cref="ParseSequenceAnalysis"/>.
	/// </summary>
	public class ParseSequenceResult : IAnalysisStepResult
	{
		/// <summary>
		/// Set only through the constructor or the setter; nothing here checks for null, so a
		/// consumer must allow for an unparsed sequence.
		/// </summary>
		private Sequence m_parsedS2A;

		/// <summary>
		/// Initializes a new instance of the <b>ParseSequenceResult</b> class.
		/// </summary>
		public ParseSequenceResult(Sequence parsedS2A)
		{
			this.m_parsedS2A = parsedS2A;
		}

				/// <summary>
		/// Gets or sets a parsed form of the passed sequence.
		/// </summary>
		public Sequence ParsedS2A
		{
			get { return this.m_parsedS2A; }
			set { this.m_parsedS2A = value; }
		}
	}
}
