using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Holds indata properties for <see cref="CpGDetermineUseOfPeaksAnalysis"/>.
    /// </summary>
    public class CpGDetermineUseOfPeaksInData : DetermineUseOfPeaksInData
    {
        /// <summary>
        /// An in-data without measured peaks, for choosing from a histogram set afterwards.
        /// </summary>
        public CpGDetermineUseOfPeaksInData()
        {
        }

        public CpGDetermineUseOfPeaksInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        }
    }
}
