using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Input for CpG dispensation order generation: the sequence to build an order for.
    /// </summary>
    public class CpGDispensationOrderGenerationInData : DispensationOrderGenerationInData
    {
        public CpGDispensationOrderGenerationInData(Sequence sequenceToAnalyze)
            : base(sequenceToAnalyze)
        {
        }
    }
}
