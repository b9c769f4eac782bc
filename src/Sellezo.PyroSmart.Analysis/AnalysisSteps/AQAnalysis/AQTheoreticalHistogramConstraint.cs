using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Constraint that flags assay setups whose polymorphisms cannot be quantified: an out of
    /// phase region with more than one polymorphism, a dispensation order that ends before the
    /// alleles are in phase again, or one that ends with a variable region, without terminal
    /// peaks after it.
    /// </summary>
    [Serializable]
    public class AQTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
    {
        public AQTheoreticalHistogramConstraint()
        {
        }

        /// <summary>
        /// The messages of all flagged regions, one per line, make one ConstraintError; null when
        /// none is flagged.
        /// </summary>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> areas = new List<SequenceArea>();
            List<string> messages = new List<string>();
            List<SequenceRegion> regions = theoreticalHistogram.Regions;
            for (int i = 0; i < regions.Count; i++)
            {
                string message = null;
                if (regions[i] is UnDefinedRegion)
                    message = AQWarningMessages.NotInPhaseAtEndfPhaseConstraintError;
                else if (regions[i] is OutOfPhaseRegion && regions[i].Sequence.SubSequences.FindAll(s => s is Polymorphism).Count > 1)
                    message = AQWarningMessages.NotSupportedToManyPolys;
                else if (regions[i] is OutOfPhaseRegion && i == regions.Count - 1)
                    message = AQWarningMessages.LackOfTerminalInfoInVarPosConstraintError;
                if (message == null)
                    continue;
                areas.Add(new SequenceArea(regions[i].GetStartPosition(), regions[i].Length));
                if (!messages.Contains(message))
                    messages.Add(message);
            }
            result = messages.Count > 0 ? new ConstraintError(string.Join(Environment.NewLine, messages.ToArray()), areas) : null;
            return result == null;
        }
    }
}
