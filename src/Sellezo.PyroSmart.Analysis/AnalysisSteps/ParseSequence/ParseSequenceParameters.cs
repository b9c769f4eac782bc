namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence
{
    /// <summary>   A parse sequence parameters. </summary>
    public class ParseSequenceParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// Null until the setter is called; neither constructor assigns it.
        /// </summary>
        private int[] m_analyzePolymorphismIndexes;

        /// <summary>   Initializes a new instance of the ParseSequenceParameters class. </summary>
        public ParseSequenceParameters()
        {
        }

        /// <summary>   Constructor. </summary>
        /// <param name="defaultParameters">    default parameters. </param>
        public ParseSequenceParameters(IParseSequenceDefaultParameterProvider defaultParameters)
        {
        }

        /// <summary>   Gets or sets the indexes of the analyze polymorphisms. </summary>
        /// <value> The analyze polymorphism indexes. </value>
        public int[] AnalyzePolymorphismIndexes
        {
            get
            {
                return m_analyzePolymorphismIndexes;
            }
            set
            {
                // Stores the caller's array reference, so later changes the caller makes to that
                // array show through this property.
                m_analyzePolymorphismIndexes = value;
            }
        }
    }
}
