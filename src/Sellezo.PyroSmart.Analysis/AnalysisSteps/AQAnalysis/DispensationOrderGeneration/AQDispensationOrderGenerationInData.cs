/*
 * Input for AQ dispensation order generation; it adds nothing to the base class and only forwards
 * the sequence to analyze.
 */
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationInData : DispensationOrderGenerationInData
    {
        public AQDispensationOrderGenerationInData(Sequence sequenceToAnalyze)
            : base(sequenceToAnalyze)
        {
        }
    }
}
