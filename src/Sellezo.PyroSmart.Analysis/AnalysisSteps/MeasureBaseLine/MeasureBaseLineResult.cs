using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine
{
    /// <summary>
    /// Result of the baseline step: the trace without its baseline, the baseline level and drift
    /// at each nucleotide dispensation, and the noise of the trace.
    /// </summary>
    public class MeasureBaseLineResult : IAnalysisStepResult, IFilteredPyrogramProvider
    {
        /// <summary>
        /// Gets the trace minus the baseline, one value per measurement.
        /// </summary>
        public double[] FilteredIntensities { get; internal set; }

        /// <summary>
        /// Gets the RMS of the baseline-free trace where the baseline is measured.
        /// </summary>
        public double NoiseValue { get; internal set; }

        /// <summary>
        /// Gets the change of the baseline over each nucleotide dispensation's interval.
        /// </summary>
        public Histogram BaselineDriftValues { get; internal set; }

        /// <summary>
        /// Gets the baseline level at each nucleotide dispensation.
        /// </summary>
        public Histogram OffsetValues { get; internal set; }

        /// <summary>
        /// Gets the RMS noise where the baseline is measured before the reagent (E and S)
        /// dispensations.
        /// </summary>
        public double RmsESValue { get; internal set; }
    }
}
