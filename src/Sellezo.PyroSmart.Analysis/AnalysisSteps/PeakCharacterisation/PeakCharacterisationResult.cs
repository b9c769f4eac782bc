using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// The peaks of a pyrogram. The histograms named InclES have one value per dispensation of
    /// the order, reagents (E, S) included; the others one per nucleotide dispensation. The
    /// reagent peak is the substrate (S) peak; its values are NaN when the order has no S.
    /// </summary>
    public class PeakCharacterisationResult : IAnalysisStepResult, IPeakPropertiesProvider
    {
        /// <summary>
        /// Gets the signal values the later steps use: the modified ones.
        /// </summary>
        public Histogram SignalValues
        {
            get { return ModifiedSignalValues; }
        }

        /// <summary>
        /// Gets the peak heights above the level of the trace at the dispensation.
        /// </summary>
        public Histogram ModifiedSignalValues { get; internal set; }

        /// <summary>
        /// Gets the peak heights above the baseline.
        /// </summary>
        public Histogram UnModifiedSignalValues { get; internal set; }

        public Histogram UnModifiedSignalValuesInclES { get; internal set; }

        public Histogram PeakAreas { get; internal set; }

        public Histogram PeakAreasInclES { get; internal set; }

        public Histogram PeakWidths { get; internal set; }

        public Histogram PeakWidthsInclES { get; internal set; }

        public Histogram SignalToNoiseValues { get; internal set; }

        public Histogram SignalToNoiseValuesInclES { get; internal set; }

        /// <summary>
        /// Gets 1 for each dispensation whose peak reaches the signal to noise limit, else 0.
        /// </summary>
        public int[] RealPeaks { get; internal set; }

        public int[] RealPeaksInclES { get; internal set; }

        /// <summary>
        /// Gets the lowest height of a real peak.
        /// </summary>
        public double RealPeakLevel { get; internal set; }

        public double ReagentPeakHeight { get; internal set; }

        public double ReagentPeakWidth { get; internal set; }

        public double ReagentPeakArea { get; internal set; }

        public double ReagentPeakSignalToNoise { get; internal set; }
    }
}
