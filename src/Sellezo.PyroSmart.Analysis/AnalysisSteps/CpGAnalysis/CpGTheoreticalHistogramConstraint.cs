using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// Constraint that the methylation of every variable position can be told from the peaks of
    /// its region: a region of one SNP or CpG site, read to its end, as the frequency calculation
    /// and its quality checks take them. The polymorphisms of a region that fails are no longer analyzed (their
    /// Analyze is cleared); the error names every failure, one per line.
    /// </summary>
    [Serializable]
    public class CpGTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
    {
        public CpGTheoreticalHistogramConstraint()
        {
        }

        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> areas = new List<SequenceArea>();
            List<string> messages = new List<string>();
            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                string message = null;
                if (region is InPhaseRegion)
                    continue;
                if (region is UnDefinedRegion)
                    message = CpGWarningMessages.NotInPhaseAtEndConstraintError;
                else if (!region.IsComplete)
                    message = CpGWarningMessages.LackOfTerminalInfoInVarPosConstraintError;
                else if (!(region is SNPRegion))
                    message = CpGWarningMessages.NotSupportedPolymorphism;
                else if (region.Sequence.SubSequences.FindAll(s => s is Polymorphism).Count > 1)
                    message = CpGWarningMessages.SeveralVariablePositionsInRegion;
                if (message == null)
                    continue;
                foreach (SubSequence subSequence in region.Sequence.SubSequences)
                {
                    if (subSequence is Polymorphism)
                        ((Polymorphism)subSequence).Analyze = false;
                }
                areas.Add(new SequenceArea(region.GetStartPosition(), region.Sequence.Length));
                if (!messages.Contains(message))
                    messages.Add(message);
            }
            result = messages.Count > 0 ? new ConstraintError(string.Join(Environment.NewLine, messages.ToArray()), areas) : null;
            return result == null;
        }
    }
}
