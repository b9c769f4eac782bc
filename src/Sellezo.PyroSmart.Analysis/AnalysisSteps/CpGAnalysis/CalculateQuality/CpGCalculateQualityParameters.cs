using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// Parameters of <see cref="CpGCalculateQualityAnalysis"/>: those of the AQ quality checks and
    /// the limits of the bisulfite treatment control.
    /// </summary>
    public class CpGCalculateQualityParameters : AQCalculateQualityParameters
    {
        public CpGCalculateQualityParameters(ICpGCalculateQualityDefaultParameterProvider defaultValues)
            : base(defaultValues)
        {
            BisulfiteConversionControlLimits = defaultValues.BisulfiteConversionControlLimits;
        }

        public ValuePair<double, double> BisulfiteConversionControlLimits { get; set; }
    }
}
