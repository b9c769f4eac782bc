/*
 * Carries six thresholds and counts shared by the polymorphism calculation steps. They are copied
 * from a default provider at construction and can be freely set afterwards. Each property is a
 * plain read and write of its backing field with no range check, so any value, negatives included,
 * is kept as given. GetSignalToNoiseAdjustedSignalValues reads PolymorphismSignalToNoiseLimit and
 * sums a peak only when its signal to noise is at least this limit.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation
{
    /// <summary>
    /// Parameters shared by the steps that calculate the alleles of the polymorphisms.
    /// </summary>
    public class PolymorphismCalculationParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// Each field stays 0 until the constructor or a setter assigns it.
        /// </summary>
        private double m_polymorphismSignalToNoiseLimit;
        private int m_homopolymerMultiplicity;
        private int m_nrOfInsufficientDataDispensations;
        private double m_insufficientDataWarningPercentage;
        private double m_peakDetectionLimit;
        private double m_analyzableTemplateSNLimit;

        /// <summary>
        /// A null provider leaves every value at 0.
        /// </summary>
        public PolymorphismCalculationParameters(IPolymorphismCalculationDefaultParameterProvider defaultParameters)
        {
            // The values are copied rather than read through, so a later change in the provider
            // does not reach this object.
            if (defaultParameters != null)
            {
                m_polymorphismSignalToNoiseLimit = defaultParameters.PolymorphismSignalToNoiseLimit;
                m_homopolymerMultiplicity = defaultParameters.HomopolymerMultiplicity;
                m_nrOfInsufficientDataDispensations = defaultParameters.NrOfInsufficientDataDispensations;
                m_insufficientDataWarningPercentage = defaultParameters.InsufficientDataWarningPercentage;
                m_peakDetectionLimit = defaultParameters.PeakDetectionLimit;
                m_analyzableTemplateSNLimit = defaultParameters.AnalyzableTemplateSNLimit;
            }
        }

        /// <summary>
        /// Gets or sets the signal to noise a peak needs to count in a polymorphism's signal.
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            // The test that uses this limit is >=; with limit 3, a peak at 3.0 counts and one at
            // 2.9 does not. With limit 0, every peak with a nonnegative signal to noise counts.
            get { return m_polymorphismSignalToNoiseLimit; }
            set { m_polymorphismSignalToNoiseLimit = value; }
        }

        public int HomopolymerMultiplicity
        {
            get { return m_homopolymerMultiplicity; }
            set { m_homopolymerMultiplicity = value; }
        }

        public int NrOfInsufficientDataDispensations
        {
            get { return m_nrOfInsufficientDataDispensations; }
            set { m_nrOfInsufficientDataDispensations = value; }
        }

        public double InsufficientDataWarningPercentage
        {
            get { return m_insufficientDataWarningPercentage; }
            set { m_insufficientDataWarningPercentage = value; }
        }

        public double PeakDetectionLimit
        {
            get { return m_peakDetectionLimit; }
            set { m_peakDetectionLimit = value; }
        }

        public double AnalyzableTemplateSNLimit
        {
            get { return m_analyzableTemplateSNLimit; }
            set { m_analyzableTemplateSNLimit = value; }
        }
    }
}
