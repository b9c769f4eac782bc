namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>   A dispensation order generation parameters. </summary>
    public class DispensationOrderGenerationParameters : IAnalysisStepParameters
    {

        private int m_shortestDistanceBetweenBlanks;
        private int m_minimalNumberOfConstantPeaks;
        private int m_maximalNumberOfTrailingConstantPeaks;
        private int m_maxReferencePeakMultiplicity;
        private int m_minPeakMultiplicityForDoubleDispensation;
        private int m_maxNrOfOutOfPhaseAlleles;
        private int m_dispensationOrderLengthWarningLimit;
        private int m_longOutOfPhaseStretchLimit;
        private int m_nrOfUniqueDispensationInLongInDels;
        private int m_inDelHomopolymerWarningLimit;

        /// <summary>
        /// Constructor, takes default parameter provider and instantiates 
        /// all protected variables with values from provider
        /// </summary>
        /// <param name="defaultParameters">default parameters</param>
        public DispensationOrderGenerationParameters(IDispensationOrderGenerationDefaultParameterProvider defaultParameters)
        {
            // A null provider is allowed and leaves every limit at 0 instead of throwing.
            if (defaultParameters != null)
            {
                m_shortestDistanceBetweenBlanks = defaultParameters.ShortestDistanceBetweenBlanks;
                // The constant-peak value is exposed as MinimalNumberOfReferencePeaks; the
                // provider's name and the property's name differ but refer to the same value.
                m_minimalNumberOfConstantPeaks = defaultParameters.MinimalNumberOfConstantPeaks;
                // Exposed as MaximalNumberOfTrailingReferencePeaks.
                m_maximalNumberOfTrailingConstantPeaks = defaultParameters.MaximalNumberOfTrailingConstantPeaks;
                m_maxReferencePeakMultiplicity = defaultParameters.MaxReferencePeakMultiplicity;
                m_minPeakMultiplicityForDoubleDispensation = defaultParameters.MinPeakMultiplicityForDoubleDispensation;
                m_maxNrOfOutOfPhaseAlleles = defaultParameters.MaxNrOfOutOfPhaseAlleles;
                m_dispensationOrderLengthWarningLimit = defaultParameters.DispensationOrderLengthWarningLimit;
                m_longOutOfPhaseStretchLimit = defaultParameters.LongOutOfPhaseStretchLimit;
                m_nrOfUniqueDispensationInLongInDels = defaultParameters.NrOfUniqueDispensationInLongInDels;
                m_inDelHomopolymerWarningLimit = defaultParameters.InDelHomopolymerWarningLimit;
            }
        }

        /// <summary>   Gets or sets the shortest distance between blanks. </summary>
        /// <value> The shortest distance between blanks. </value>
        public int ShortestDistanceBetweenBlanks
        {
            get
            {
                return m_shortestDistanceBetweenBlanks;
            }
            // ShortestDistanceBetweenBlanks is the only member with a setter; all other limits are
            // fixed once the constructor runs.
            set
            {
                m_shortestDistanceBetweenBlanks = value;
            }
        }

        /// <summary>   Gets the minimal number of reference peaks. </summary>
        /// <value> The minimal number of reference peaks. </value>
        public int MinimalNumberOfReferencePeaks { get { return m_minimalNumberOfConstantPeaks; } }

        /// <summary>   Gets the maximal number of trailing reference peaks. </summary>
        /// <value> The maximal number of trailing reference peaks. </value>
        public int MaximalNumberOfTrailingReferencePeaks
        {
            get
            {
                return m_maximalNumberOfTrailingConstantPeaks;
            }
        }

        /// <summary>   Gets the maximum reference peak multiplicity. </summary>
        /// <value> The maximum reference peak multiplicity. </value>
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                return m_maxReferencePeakMultiplicity;
            }
        }

        /// <summary>   Gets the minimum peak multiplicity for double dispensation. </summary>
        /// <value> The minimum peak multiplicity for double dispensation. </value>
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return m_minPeakMultiplicityForDoubleDispensation;
            }
        }

        /// <summary>   Gets the maximum number of out of phase alleles. </summary>
        /// <value> The maximum number of out of phase alleles. </value>
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return m_maxNrOfOutOfPhaseAlleles;
            }
        }

        /// <summary>   Gets the dispensation order length warning limit. </summary>
        /// <value> The dispensation order length warning limit. </value>
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return m_dispensationOrderLengthWarningLimit;
            }
        }

        /// <summary>   Gets the long out of phase stretch limit. </summary>
        /// <value> The long out of phase stretch limit. </value>
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return m_longOutOfPhaseStretchLimit;
            }
        }

        /// <summary>   Gets the number of unique dispensation in long in dels. </summary>
        /// <value> The number of unique dispensation in long in dels. </value>
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return m_nrOfUniqueDispensationInLongInDels;
            }
        }

        /// <summary>   Gets the in delete homopolymer warning limit. </summary>
        /// <value> The in delete homopolymer warning limit. </value>
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return m_inDelHomopolymerWarningLimit;
            }
        }
    }
}
