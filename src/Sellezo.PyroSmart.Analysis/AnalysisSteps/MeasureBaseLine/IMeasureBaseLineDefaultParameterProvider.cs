namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine
{
    /// <summary>
    /// Supplies the default parameters of the baseline step.
    /// </summary>
    public interface IMeasureBaseLineDefaultParameterProvider
    {
        /// <summary>
        /// Number of measurements of the last dispensation's interval, which no next dispensation
        /// ends.
        /// </summary>
        int DefaultIntervalLength { get; }

        /// <summary>
        /// Number of measurements at the start of the trace that are not used.
        /// </summary>
        int StartMoment { get; }

        /// <summary>
        /// Number of measurements at the end of the trace that are not used.
        /// </summary>
        int StopMoment { get; }

        /// <summary>
        /// Number of measurements a baseline level is averaged over.
        /// </summary>
        int BaselineDriftInterpolationRange { get; }
    }
}
