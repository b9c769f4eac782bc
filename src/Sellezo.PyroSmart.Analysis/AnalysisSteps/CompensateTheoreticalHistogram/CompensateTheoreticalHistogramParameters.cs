using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// Parameters of <see cref="CompensateTheoreticalHistogramAnalysis"/>.
    /// </summary>
    public class CompensateTheoreticalHistogramParameters : IAnalysisStepParameters
    {
        private double m_aPeakAdjustmentFactor;
        private List<KeyValuePair<int, double>> m_compressionCurves;
        private double[] m_nonspecificSignalSubtraction;

        /// <summary>
        /// Takes the A-peak factor (the provider's APeakReductionFactor) and the compression curve.
        /// </summary>
        public CompensateTheoreticalHistogramParameters(ICompensateTheoreticalHistogramDefaultParameterProvider defaultParameters)
        {
            m_aPeakAdjustmentFactor = defaultParameters.APeakReductionFactor;
            m_compressionCurves = defaultParameters.CompressionCurves;
        }

        /// <summary>
        /// Gets or sets the factor a measured A peak is multiplied by to match the other
        /// nucleotides; expected A peaks are divided by it.
        /// </summary>
        public double APeakAdjustmentFactor
        {
            get { return m_aPeakAdjustmentFactor; }
            set { m_aPeakAdjustmentFactor = value; }
        }

        /// <summary>
        /// Gets the expected height of a peak per number of incorporated bases, with ascending
        /// keys; null when heights are not compressed.
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get { return m_compressionCurves; }
        }

        /// <summary>
        /// Gets or sets the non-specific signal at each nucleotide dispensation, in bases; null or
        /// shorter than the order where there is none.
        /// </summary>
        public double[] NonspecificSignalSubtraction
        {
            get { return m_nonspecificSignalSubtraction; }
            set { m_nonspecificSignalSubtraction = value; }
        }
    }
}
