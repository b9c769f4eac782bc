/*
 * Read-only defaults for histogram compensation: one reduction factor and a list of integer-keyed
 * double points.
 */
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    public interface ICompensateTheoreticalHistogramDefaultParameterProvider
    {
        double APeakReductionFactor { get; }
        List<KeyValuePair<int, double>> CompressionCurves { get; }
    }
}
