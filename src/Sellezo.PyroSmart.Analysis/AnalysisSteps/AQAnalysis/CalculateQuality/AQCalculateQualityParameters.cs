using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    /// <summary>
    /// The variable position quality settings and the limits of the AQ pattern deviation.
    /// </summary>
    public class AQCalculateQualityParameters : VariablePositionCalculateQualityParameters
    {
        private ValuePair<double, double> m_patternDeviationLimits;
        private List<double> m_patternStringencyFactors;

        public AQCalculateQualityParameters(IAQCalculateQualityDefaultParameterProvider defaultValues)
            : base(defaultValues)
        {
            m_patternDeviationLimits = defaultValues.PatternDeviationLimits;
            m_patternStringencyFactors = defaultValues.PatternStringencyFactors;
            PatternDeviationStringencyLevel = defaultValues.PatternDeviationStringencyLevel;
        }

        /// <summary>
        /// Returns new pattern deviation limits, both scaled by the pattern stringency factor of
        /// the level (an unknown level takes Normal's); unscaled unless there are exactly three
        /// factors, in the stringency enum's order.
        /// </summary>
        public ValuePair<double, double> GetStringencyAdaptedPatternLimits()
        {
            double factor = 1;
            if (m_patternStringencyFactors != null && m_patternStringencyFactors.Count == 3)
            {
                StringencyValue level = PatternDeviationStringencyLevel == StringencyValue.Low || PatternDeviationStringencyLevel == StringencyValue.High
                    ? PatternDeviationStringencyLevel : StringencyValue.Normal;
                factor = m_patternStringencyFactors[(int)level];
            }
            return new ValuePair<double, double>(m_patternDeviationLimits.Value1 * factor, m_patternDeviationLimits.Value2 * factor);
        }

        public StringencyValue PatternDeviationStringencyLevel { get; set; }
    }
}
