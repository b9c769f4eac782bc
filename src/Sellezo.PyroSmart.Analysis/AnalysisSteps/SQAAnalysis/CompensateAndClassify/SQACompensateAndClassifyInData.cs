using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    /// <summary>
    /// The peaks of one well for the SQA base calling, one value per nucleotide dispensation.
    /// </summary>
    public class SQACompensateAndClassifyInData : IAnalysisStepInData
    {
        /// <summary>
        /// The adjusted signal values are the signal values with every A peak multiplied by
        /// aPeakReductionFactor, as the A analogue gives higher peaks than the other nucleotides.
        /// </summary>
        /// <param name="dispensationOrder">The well's dispensation order, reagents (E, S) included.</param>
        public SQACompensateAndClassifyInData(string dispensationOrder, IPeakPropertiesProvider peakProperties, double aPeakReductionFactor)
        {
            DispensationOrder = dispensationOrder;
            ModifiedSignalValues = peakProperties.SignalValues;
            AdjustedSignalValues = new Histogram();
            for (int i = 0; i < ModifiedSignalValues.Length; i++)
            {
                char dispensation = ModifiedSignalValues.GetDispensation(i);
                AdjustedSignalValues.Add(dispensation == 'A' ? ModifiedSignalValues[i] * aPeakReductionFactor : ModifiedSignalValues[i], dispensation);
            }
            RealPeaks = peakProperties.RealPeaks;
            ReagentPeakHeight = peakProperties.ReagentPeakHeight;
            RealPeakLevel = peakProperties.RealPeakLevel;
        }

        public string DispensationOrder { get; private set; }

        public Histogram ModifiedSignalValues { get; private set; }

        public Histogram AdjustedSignalValues { get; private set; }

        /// <summary>
        /// Gets 1 for each dispensation with a real peak, else 0.
        /// </summary>
        public int[] RealPeaks { get; private set; }

        public double ReagentPeakHeight { get; private set; }

        /// <summary>
        /// Gets the lowest height of a real peak.
        /// </summary>
        public double RealPeakLevel { get; private set; }
    }
}
