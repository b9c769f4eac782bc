using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>
    /// Holds result properties for <see cref="ComputeScaleAndDropOffAnalysis"/>: the scaled copy
    /// of the theoretical histogram and the fit it was scaled by.
    /// </summary>
    public class ComputeScaleAndDropOffResult : IAnalysisStepResult
    {
        public ComputeScaleAndDropOffResult(TheoreticalHistogram compensatedTheoreticalHistogram, double scaleFactor,
            double dropOffPosition, double dropOffFactor, Histogram measuredSignalFit, double measuredFitResiduals)
        {
            CompensatedTheoreticalHistogram = compensatedTheoreticalHistogram;
            ScaleFactor = scaleFactor;
            DropOffPosition = dropOffPosition;
            DropOffFactor = dropOffFactor;
            MeasuredSignalFit = measuredSignalFit;
            MeasuredFitResiduals = measuredFitResiduals;
        }

        /// <summary>
        /// Gets the compensated theoretical histogram with the scale factor of each dispensation
        /// (the signal of one incorporated base there) set.
        /// </summary>
        public TheoreticalHistogram CompensatedTheoreticalHistogram { get; private set; }

        /// <summary>
        /// Gets the signal of one incorporated base at the drop-off position.
        /// </summary>
        public double ScaleFactor { get; private set; }

        /// <summary>
        /// Gets the dispensation (counted from 1) the drop-off is measured from.
        /// </summary>
        public double DropOffPosition { get; private set; }

        /// <summary>
        /// Gets the part of the signal lost per dispensation.
        /// </summary>
        public double DropOffFactor { get; private set; }

        /// <summary>
        /// Gets the signal of one base at each dispensation relative to ScaleFactor.
        /// </summary>
        public Histogram MeasuredSignalFit { get; private set; }

        /// <summary>
        /// Gets the RMS of the measured minus the fitted scale points, relative to ScaleFactor.
        /// </summary>
        public double MeasuredFitResiduals { get; private set; }
    }
}
