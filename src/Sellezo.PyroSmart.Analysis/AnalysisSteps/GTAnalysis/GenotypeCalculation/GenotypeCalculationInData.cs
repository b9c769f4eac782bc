/*
 * Adds nothing to PolymorphismCalculationInData: its constructor passes the theoretical histogram
 * and peak-properties provider straight to the base, giving the genotype calculation its own input
 * type.
 */
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    public class GenotypeCalculationInData : PolymorphismCalculationInData
    {
        public GenotypeCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        }
    }
}
