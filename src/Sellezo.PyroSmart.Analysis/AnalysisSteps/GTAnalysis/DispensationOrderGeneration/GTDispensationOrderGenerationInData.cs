/*
 * Gives GT analysis its own dispensation order input type, which passes the sequence to analyze
 * unchanged to the base class.
 */
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
    public class GTDispensationOrderGenerationInData : DispensationOrderGenerationInData
    {
        public GTDispensationOrderGenerationInData(Sequence sequenceToAnalyze)
            :base(sequenceToAnalyze)
        { }
    }
}
