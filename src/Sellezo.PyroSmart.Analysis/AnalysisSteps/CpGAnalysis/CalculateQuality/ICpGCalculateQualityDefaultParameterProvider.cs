using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// The AQ quality settings and the limits of the bisulfite treatment control.
    /// </summary>
    public interface ICpGCalculateQualityDefaultParameterProvider : IAQCalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// The check limit first, then the fail limit, for the signal at a control in bases.
        /// </summary>
        ValuePair<double, double> BisulfiteConversionControlLimits { get; }
    }
}
