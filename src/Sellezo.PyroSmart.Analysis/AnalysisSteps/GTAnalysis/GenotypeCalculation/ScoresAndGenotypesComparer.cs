/*
 * Orders score and genotype pairs by ascending score, so the lowest score, the closest match,
 * sorts first; the genotype plays no part in the comparison.
 */
using System.Collections.Generic;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    public class ScoresAndGenotypesComparer : IComparer<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>>
    {
        public int Compare(ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> x, ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> y)
        {
            if (x.Value1 < y.Value1)
            {
                return -1;
            }
            else if (x.Value1 == y.Value1)
            {
                // Equal scores return 0, and List.Sort is unstable, so tied genotypes may end up
                // in any order.
                return 0;
            }

            return 1;
        }
    }
}
