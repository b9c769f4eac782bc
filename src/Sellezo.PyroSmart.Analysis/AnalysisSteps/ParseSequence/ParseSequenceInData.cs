using System;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence
{
	/// <summary>
	/// Holds indata properties for <see cref="ParseSequenceInData"/>.
	/// </summary>
    public class ParseSequenceInData : IAnalysisStepInData
        , ITheoreticalDataProvider
	{
		private string m_sequenceToAnalyze;

		/// <summary>
		/// Initializes a new instance of the <b>ParseSequenceInData</b> class.
		/// </summary>
		/// <param name="analysisIndata">The provider of the sequence to parse.</param>
		public ParseSequenceInData(ITheoreticalDataProvider analysisIndata)
		{
			// The provider is read once; its sequence is copied here and later changes on the
			// provider are not seen.
			if (analysisIndata == null) throw new ArgumentNullException("analysisIndata");
			this.m_sequenceToAnalyze = analysisIndata.SequenceToAnalyze;
		}

		/// <summary>
		/// Initializes a new instance of the <b>ParseSequenceInData</b> class.
		/// </summary>
		/// <param name="sequenceToAnalyze">The sequence to parse the analysis.</param>
		public ParseSequenceInData(string sequenceToAnalyze)
		{
			// No check is made, so a null or empty sequence is accepted and left to the parsing
			// step.
			this.m_sequenceToAnalyze = sequenceToAnalyze;
		}
        
        /// <summary>
        /// Gets or sets the sequence to parse.
        /// </summary>
        public string SequenceToAnalyze
        {
            get { return this.m_sequenceToAnalyze; }
            set { this.m_sequenceToAnalyze = value; }
        }
	}
}
