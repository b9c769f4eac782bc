namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>   A compute scale and drop off parameters. </summary>
    public class ComputeScaleAndDropOffParameters : IAnalysisStepParameters
    {
        private double m_maxPeakHeight;

        /// <summary>   Initializes a new instance of the
        ///             &lt;see cref="ComputeScaleAndDropOffParameters"&gt; class. </summary>
        public ComputeScaleAndDropOffParameters()
        {
        }

        /// <summary>   Constructor. </summary>
        /// <param name="defaultParameters">    default parameters. </param>
        public ComputeScaleAndDropOffParameters(IComputeScaleAndDropOffDefaultParameterProvider defaultParameters)
        {
            // Unlike the DispensationOrderGenerationParameters constructor, this one dereferences
            // the provider unchecked, so null throws NullReferenceException.
            m_maxPeakHeight = defaultParameters.MaxPeakHeight;
        }

        /// <summary>   Gets or sets the maximum peak height. </summary>
        /// <value> The maximum peak height. </value>
        public double MaxPeakHeight
        {
            // Left at 0 when the parameterless constructor is used, until the setter is called.
            get
            {
                return m_maxPeakHeight;
            }
            set
            {
                m_maxPeakHeight = value;
            }
        }
    }
}
