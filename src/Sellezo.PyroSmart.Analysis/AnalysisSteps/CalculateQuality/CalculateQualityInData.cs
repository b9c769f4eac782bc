using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// Holds the pyrogram properties the quality checks read: the measured peaks, the filtered
    /// pyrogram and, for analyses of a sequence, the analyzed theoretical histogram.
    /// </summary>
    public class CalculateQualityInData : IAnalysisStepInData
    {
        /// <summary>
        /// The values are read from the providers once.
        /// </summary>
        public CalculateQualityInData(TheoreticalHistogram analyzedTheoreticalHistogram,
            IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties)
        {
            AnalyzedTheoreticalHistogram = analyzedTheoreticalHistogram;
            SignalValues = peakProperties.SignalValues;
            SignalToNoiseValues = new List<double>(peakProperties.SignalToNoiseValues.GetIntensities());
            PeakWidths = peakProperties.PeakWidths;
            RealPeaks = peakProperties.RealPeaks;
            RealPeakLevel = peakProperties.RealPeakLevel;
            ReagentPeakHeight = peakProperties.ReagentPeakHeight;
            ReagentPeakSignalToNoise = peakProperties.ReagentPeakSignalToNoise;
            NoiseValue = filteredPyrogram.NoiseValue;
            BaselineDriftValues = filteredPyrogram.BaselineDriftValues;
        }

        /// <summary>
        /// Gets the theoretical histogram of the analysis; null when there is no sequence.
        /// </summary>
        public TheoreticalHistogram AnalyzedTheoreticalHistogram { get; set; }

        public Histogram SignalValues { get; set; }

        public List<double> SignalToNoiseValues { get; set; }

        public Histogram PeakWidths { get; set; }

        public int[] RealPeaks { get; set; }

        public double RealPeakLevel { get; set; }

        public double ReagentPeakHeight { get; set; }

        public double ReagentPeakSignalToNoise { get; set; }

        public double NoiseValue { get; set; }

        public Histogram BaselineDriftValues { get; set; }
    }
}
