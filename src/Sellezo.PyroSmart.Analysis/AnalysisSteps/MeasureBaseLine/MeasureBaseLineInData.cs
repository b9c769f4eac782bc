using Sellezo.PyroSmart.Analysis.AnalysisMethods;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine
{
    /// <summary>
    /// In-data of the baseline step: the trace and where in it each dispensation falls.
    /// </summary>
    public class MeasureBaseLineInData : IAnalysisStepInData
    {
        public MeasureBaseLineInData(IAnalysisMethodInData inData)
        {
            Intensities = inData.Intensities;
            DispIndexes = inData.GetDispIndexes();
            DispOrder = inData.DispOrder;
        }

        public double[] Intensities { get; private set; }

        public int[] DispIndexes { get; private set; }

        /// <summary>
        /// Gets the dispensation order, including the reagents E and S.
        /// </summary>
        public string DispOrder { get; private set; }
    }
}
