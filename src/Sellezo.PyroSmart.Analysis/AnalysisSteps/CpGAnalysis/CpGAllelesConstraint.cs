using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// Constraint that a CpG sequence to analyze holds no variable position but SNPs, CpG sites
    /// among them: InDels and haplotypes cannot be analyzed.
    /// </summary>
    [Serializable]
    public class CpGAllelesConstraint : IConstraint<Sequence>
    {
        public CpGAllelesConstraint()
        {
        }

        /// <summary>
        /// The error lists the place in the sequence of each other variable position.
        /// </summary>
        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> areas = new List<SequenceArea>();
            foreach (SubSequence subSequence in sequence.SubSequences)
            {
                if (subSequence is Polymorphism && !(subSequence is SNP))
                    areas.Add(new SequenceArea(subSequence.GetStartPosition(), subSequence.Length));
            }
            result = areas.Count > 0 ? new ConstraintError(CpGWarningMessages.NotSupportedPolymorphism, areas) : null;
            return result == null;
        }
    }
}
