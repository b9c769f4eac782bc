using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    /// <summary>
    /// Holds indata properties for <see cref="CreateTheoreticalHistogramAnalysis"/>.
    /// </summary>
    public class CreateTheoreticalHistogramInData : IAnalysisStepInData
    {
        private Sequence m_sequenceToAnalyze;
        private string m_dispensationOrder;

        /// <summary>
        /// The run's dispensation order has the reagents E and S in front of the nucleotides; they
        /// are left out, so that the histogram has one dispensation per measured nucleotide peak.
        /// </summary>
        public CreateTheoreticalHistogramInData(IRunDataProvider runData, Sequence sequenceToAnalyze)
        {
            m_sequenceToAnalyze = sequenceToAnalyze;
            m_dispensationOrder = runData.DispOrder.Replace("E", "").Replace("S", "");
        }

        /// <summary>
        /// Gets or sets the parsed sequence to analyze.
        /// </summary>
        public Sequence SequenceToAnalyze
        {
            get { return m_sequenceToAnalyze; }
            set { m_sequenceToAnalyze = value; }
        }

        /// <summary>
        /// Gets or sets the nucleotide dispensation order.
        /// </summary>
        public string DispensationOrder
        {
            get { return m_dispensationOrder; }
            set { m_dispensationOrder = value; }
        }
    }
}
