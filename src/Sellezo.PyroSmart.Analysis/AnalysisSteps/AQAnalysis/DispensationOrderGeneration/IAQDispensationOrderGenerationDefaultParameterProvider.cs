/*
 * Source of default parameters for AQ dispensation order generation, adding the preferred blank
 * order to the shared defaults.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public interface IAQDispensationOrderGenerationDefaultParameterProvider : IDispensationOrderGenerationDefaultParameterProvider
    {
        string PreferredBlankOrder { get; }
    }
}
