using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>
    /// Holds indata properties for <see cref="DispensationOrderGenerationAnalysis"/>: the sequence
    /// to build a dispensation order for.
    /// </summary>
    public class DispensationOrderGenerationInData : IAnalysisStepInData
    {
        private Sequence m_sequenceToAnalyze;

        public DispensationOrderGenerationInData(Sequence sequenceToAnalyze)
        {
            m_sequenceToAnalyze = sequenceToAnalyze;
        }

        public Sequence SequenceToAnalyze
        {
            get { return m_sequenceToAnalyze; }
            set { m_sequenceToAnalyze = value; }
        }
    }
}
