using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// Constraint that a sequence to analyze is one strand after bisulfite treatment: it holds a
    /// CpG site, and all its sites read in one direction (C/T before a G, or A/G after a C).
    /// </summary>
    [Serializable]
    public class CpGSequenceConstraint : IConstraint<Sequence>
    {
        public CpGSequenceConstraint()
        {
        }

        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            SequenceDirection direction = GetDirection(sequence.SubSequences);
            result = null;
            if (direction == SequenceDirection.Unknown)
                result = new ConstraintError(CpGWarningMessages.NoCpGSite, new List<SequenceArea>());
            else if (direction == SequenceDirection.Unresolvable)
                result = new ConstraintError(CpGWarningMessages.MixedCpGDirections, new List<SequenceArea>());
            return result == null;
        }

        /// <summary>
        /// Returns the direction of the CpG sites among the parts: Unknown when there is none,
        /// Unresolvable when they differ.
        /// </summary>
        internal static SequenceDirection GetDirection(IEnumerable<SubSequence> parts)
        {
            SequenceDirection direction = SequenceDirection.Unknown;
            foreach (SubSequence subSequence in parts)
            {
                CpG cpg = subSequence as CpG;
                if (cpg == null || cpg.GetDirection() == direction)
                    continue;
                direction = direction == SequenceDirection.Unknown ? cpg.GetDirection() : SequenceDirection.Unresolvable;
            }
            return direction;
        }

        /// <summary>
        /// Returns the direction of the CpG sites the histogram reads.
        /// </summary>
        internal static SequenceDirection GetDirection(TheoreticalHistogram histogram)
        {
            List<SubSequence> parts = new List<SubSequence>();
            foreach (SequenceRegion region in histogram.Regions)
                parts.AddRange(region.Sequence.SubSequences);
            return GetDirection(parts);
        }
    }
}
