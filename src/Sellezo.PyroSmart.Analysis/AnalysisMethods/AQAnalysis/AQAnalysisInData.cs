using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    ///     AQAnalysisInData class is to keep pass in data to AQ Analysis method. Extends 
    ///     <see cref="VarablePositionAnalysisMethodInData"/>.
    /// </summary>
    public class AQAnalysisInData : VarablePositionAnalysisMethodInData
    {
        /// <summary>
        ///     AQAnalysisInData constructor simply passes in data to the parent class.
        /// </summary>
        /// <param name="intensities">Arrays with intensities</param>
        /// <param name="timeStamps">Arrays with timestamps</param>
        /// <param name="dispMoments">Arrays with dispensation moments</param>
        /// <param name="dispOrder">Dispensation order</param>
        /// <param name="sequenceToAnalyze">Sequence to analyze</param>
        public AQAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder,
                                        string sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
        {
        }
    }
}
