/*
 * Extends the variable-position quality defaults with what the AQ pattern check needs: the
 * stringency factors, the current stringency level and the pair of pattern-deviation limits.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    public interface IAQCalculateQualityDefaultParameterProvider : IVariablePositionCalculateQualityDefaultParameterProvider
    {
        List<double> PatternStringencyFactors { get; }
        StringencyValue PatternDeviationStringencyLevel { get; }
        ValuePair<double,double> PatternDeviationLimits { get; }

    }
}
