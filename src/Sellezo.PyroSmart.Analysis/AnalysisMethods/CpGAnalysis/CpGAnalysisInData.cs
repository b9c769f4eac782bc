namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// The run data of one well and the sequence to analyze, for <see cref="CpGAnalysisMethod"/>.
    /// </summary>
    public class CpGAnalysisInData : VarablePositionAnalysisMethodInData
    {
        public CpGAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder,
            string sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
        {
        }
    }
}
