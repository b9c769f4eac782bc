/*
 * Extends the general dispensation order default parameter provider with one more read-only
 * default, a preferred blank order string.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
    public interface IGTDispensationOrderGenerationDefaultParameterProvider : IDispensationOrderGenerationDefaultParameterProvider
    {
        string PreferredBlankOrder
        {
            get;
        }
    }
}
