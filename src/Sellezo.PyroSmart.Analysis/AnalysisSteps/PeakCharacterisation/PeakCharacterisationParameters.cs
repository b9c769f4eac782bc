/*
 * Holds the three peak characterisation settings, seeded from a default provider and settable
 * afterwards, which Calculate passes to the library.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// Parameters of the peak characterisation step.
    /// </summary>
    public class PeakCharacterisationParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// The provider must not be null; its values are copied once, so later provider changes do
        /// not reach this object.
        /// </summary>
        public PeakCharacterisationParameters(IPeakCharacterisationDefaultParameterProvider defaultParameters)
        {
            IntegrationInterval = defaultParameters.IntegrationInterval;
            SignalToNoiseLimit = defaultParameters.SignalToNoiseLimit;
            EndFactor = defaultParameters.EndFactor;
        }

        public int IntegrationInterval { get; set; }

        public double SignalToNoiseLimit { get; set; }

        public double EndFactor { get; set; }
    }
}
