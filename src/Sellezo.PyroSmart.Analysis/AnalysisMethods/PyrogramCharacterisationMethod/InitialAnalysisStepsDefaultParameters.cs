/*
 * Supplies default values for the baseline measurement and peak characterisation step parameters
 * by forwarding each property to InitialStepsApplicationScopedParametersQ24.Value. Nothing is
 * stored here, so each read fetches the current value from that object, and a change there shows
 * up in later reads. PyrogramCharacterisationParameters builds one instance and passes it to both
 * step parameter constructors.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    public class InitialAnalysisStepsDefaultParameters :
        IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider
    {
        #region IMeasureBaseLineDefaultParameterProvider Members

        /// <summary>
        /// This is the only member listed under the baseline provider region; the remaining
        /// properties are grouped separately but read from the same source.
        /// </summary>
        public int DefaultIntervalLength
        {
            get { return InitialStepsApplicationScopedParametersQ24.
                Value.DefaultIntervalLength; }
        }
        #endregion

        #region IAnalysisStepsApplicationScopedParameters Members
        /// <summary>
        /// StartMoment and StopMoment are passed through with no range check here, so any ordering
        /// between them depends on the source object.
        /// </summary>
        public int StartMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.
                    Value.StartMoment;
            }
        }
        public int StopMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.
                    Value.StopMoment;
            }
        }
        public int BaselineDriftInterpolationRange
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.
                    Value.BaselineDriftInterpolationRange;
            }
        }
        public int IntegrationInterval
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.
                    Value.IntegrationInterval;
            }
        }
        public double SignalToNoiseLimit
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.
                    Value.SignalToNoiseLimit;
            }
        }
        public double EndFactor
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.
                    Value.EndFactor;
            }
        }
        #endregion
    }
}
