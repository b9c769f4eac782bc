/*
 * Wraps the pyrogram intensities, time stamps, dispensation moments and order, and the sequence to
 * analyse for this method, passing every value to VarablePositionAnalysisMethodInData unchanged.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    public class PyrogramCharacterisationInData : VarablePositionAnalysisMethodInData
    {
        public PyrogramCharacterisationInData(double[] intensities,
                                              int[] timeStamps, int[] dispMoments, string dispOrder, string sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
            {
                //nothing todo here.
            }
    }
}
