/*
 * Holds the baseline step's four settings, copied from a default provider when constructed and
 * changeable afterwards; MeasureBaseLineAnalysis.Calculate reads them.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine
{
    /// <summary>
    /// Parameters of the baseline step, in numbers of measurements.
    /// </summary>
    public class MeasureBaseLineParameters : IAnalysisStepParameters
    {
        public MeasureBaseLineParameters(IMeasureBaseLineDefaultParameterProvider defaultParameters)
        {
            DefaultIntervalLength = defaultParameters.DefaultIntervalLength;
            StartMoment = defaultParameters.StartMoment;
            StopMoment = defaultParameters.StopMoment;
            BaselineDriftInterpolationRange = defaultParameters.BaselineDriftInterpolationRange;
        }

        public int DefaultIntervalLength { get; set; }

        public int StartMoment { get; set; }

        public int StopMoment { get; set; }

        /// <summary>
        /// Calculate treats values below 1 as 1, so each baseline level averages at least one
        /// measurement.
        /// </summary>
        public int BaselineDriftInterpolationRange { get; set; }
    }
}
