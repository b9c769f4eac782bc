/*
 * Checks a theoretical histogram and flags each VariableSumRegion that holds more
 * non-constant-peak dispensations than the limit given to the constructor. Each flagged region
 * becomes a SequenceArea spanning its whole length, from its dispensation start position, and all
 * flagged areas go into one warning.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Structure.Constraints
{
    class GTInDelOutOfPhaseLengthConstraint : IConstraint<TheoreticalHistogram>
    {
        private int m_maxNrOfVariableDispensations = int.MaxValue;

        public GTInDelOutOfPhaseLengthConstraint(int maxNrOfVariableDispensations)
        {
            m_maxNrOfVariableDispensations = maxNrOfVariableDispensations;
        }

        #region IConstraint<TheoreticalHistogram> Members

        /// <summary>
        /// Returns true with a null result when no region is flagged. Otherwise it returns false
        /// and sets result to a ConstraintWarning carrying the LongInDelOutOfPhaseStretch message
        /// and every flagged area. Regions of other types are never counted.
        /// </summary>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {

            List<SequenceArea> areas = new List<SequenceArea>();

            int numberOfVariableDispensations;
            foreach (SequenceRegion seqRegion in theoreticalHistogram.Regions)
            {
                if (seqRegion is VariableSumRegion)
                {
                    // The count restarts for each region, so dispensations from separate regions
                    // never add up. With a limit of 5, a region with six non-constant
                    // dispensations is flagged, while one with exactly five is not, because the
                    // test is strictly greater.
                    numberOfVariableDispensations = 0;
                    foreach (SequenceDispensation sequenceDispensation in seqRegion)
                    {
                        if (sequenceDispensation.IsConstantPeak() == false)
                        {
                            numberOfVariableDispensations++;
                        }
                    }

                    if (numberOfVariableDispensations > m_maxNrOfVariableDispensations)
                    {
                        // The variable region has exceeded the maximum allowed number of dispensations, that belong to variable part of the sum.
                        areas.Add(new SequenceArea(seqRegion.GetDispensationStartPosition(), seqRegion.Length));
                    }
                }
            }


            if (areas.Count > 0)
            {
                result = new ConstraintWarning(GTWarningMessages.LongInDelOutOfPhaseStretch, areas);

                return false;
            }
            
            result = null;
            return true;
        }

        #endregion
    }
}
