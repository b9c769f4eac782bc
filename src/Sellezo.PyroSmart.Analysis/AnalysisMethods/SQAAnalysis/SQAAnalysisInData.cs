namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// The run data of one well for the SQA analysis; it has no sequence to analyze.
    /// </summary>
    public class SQAAnalysisInData : VarablePositionAnalysisMethodInData
    {
        /// <param name="dispOrder">The dispensation order, reagents (E, S) included.</param>
        public SQAAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder)
            : base(intensities, timeStamps, dispMoments, dispOrder, string.Empty)
        {
        }
    }
}
