/*
 * Adds a preferred blank order for AQ to the general dispensation order generation parameters; it
 * is read from the AQ default provider and can be set afterwards.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationParameters : DispensationOrderGenerationParameters
    {
        public AQDispensationOrderGenerationParameters(IAQDispensationOrderGenerationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            // Taken as given, null included; the base constructor has already read its own
            // defaults.
            PreferredBlankOrder = defaultParameters.PreferredBlankOrder;
        }

        public string PreferredBlankOrder
        {
            get;
            set;
        }
    }
}
