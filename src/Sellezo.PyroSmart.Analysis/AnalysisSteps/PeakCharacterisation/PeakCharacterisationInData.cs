using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// In-data of the peak characterisation step: the baseline-free trace and its noise, the time
    /// stamps and where each dispensation falls.
    /// </summary>
    public class PeakCharacterisationInData : IAnalysisStepInData
    {
        public PeakCharacterisationInData(IAnalysisMethodInData inData, MeasureBaseLineResult baseLineResult)
        {
            FilteredIntensities = baseLineResult.FilteredIntensities;
            NoiseValue = baseLineResult.NoiseValue;
            TimeStamps = inData.TimeStamps;
            DispIndexes = inData.GetDispIndexes();
            DispOrder = inData.DispOrder;
        }

        public double[] FilteredIntensities { get; private set; }

        public double NoiseValue { get; private set; }

        public int[] TimeStamps { get; private set; }

        public int[] DispIndexes { get; private set; }

        /// <summary>
        /// Gets the dispensation order, including the reagents E and S.
        /// </summary>
        public string DispOrder { get; private set; }
    }
}
