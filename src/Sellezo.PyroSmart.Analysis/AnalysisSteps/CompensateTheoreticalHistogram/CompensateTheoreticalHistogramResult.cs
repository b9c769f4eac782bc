using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// Holds result properties for <see cref="CompensateTheoreticalHistogramAnalysis"/>.
    /// </summary>
    public class CompensateTheoreticalHistogramResult : IAnalysisStepResult
    {
        private TheoreticalHistogram m_compensatedTheoreticalHistogram;

        public CompensateTheoreticalHistogramResult(TheoreticalHistogram compensatedTheoreticalHistogram)
        {
            m_compensatedTheoreticalHistogram = compensatedTheoreticalHistogram;
        }

        /// <summary>
        /// Gets or sets the compensated copy of the theoretical histogram.
        /// </summary>
        public TheoreticalHistogram CompensatedTheoreticalHistogram
        {
            get { return m_compensatedTheoreticalHistogram; }
            set { m_compensatedTheoreticalHistogram = value; }
        }
    }
}
