namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// Supplies the default parameters of the peak characterisation step.
    /// </summary>
    public interface IPeakCharacterisationDefaultParameterProvider
    {
        /// <summary>
        /// Number of measurements after a dispensation in which its peak top is sought.
        /// </summary>
        int IntegrationInterval { get; }

        /// <summary>
        /// Signal to noise ratio from which a peak counts as real.
        /// </summary>
        double SignalToNoiseLimit { get; }

        /// <summary>
        /// Share of the peak height at which a peak is taken to begin and end.
        /// </summary>
        double EndFactor { get; }
    }
}
