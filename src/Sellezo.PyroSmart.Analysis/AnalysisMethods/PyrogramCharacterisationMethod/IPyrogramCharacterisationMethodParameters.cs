/*
 * Declares the parameter contract that the Pyrogram characterisation method casts to, with one
 * parameter object for each analysis step: baseline measurement, then peak characterisation.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    public interface IPyrogramCharacterisationMethodParameters :
        IAnalysisMethodParameters
    {
        MeasureBaseLineParameters MeasureBaseLineParameters
        {
            get;
        }

        PeakCharacterisationParameters PeakCharacterisationParameters
        {
            get;
        }
    }
}
