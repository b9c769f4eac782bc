using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Structure.Constraints
{
    /// <summary>
    /// Flags every constant-sum region longer than the configured number of dispensations; with the
    /// default int.MaxValue no region can exceed the limit.
    /// </summary>
    internal class GTOutOfPhaseLengthConstraint : IConstraint<TheoreticalHistogram>
    {
        private int m_maxNrOfOutOfPhaseDispensations = int.MaxValue;

        /// <summary>
        /// Initializes a new instance of the <typeparam refid="GTOutOfPhaseLengthConstraint"/> class.
        /// </summary>
        /// <param name="maxNrOfOutOfPhaseDispensations">
        /// The max nr of out of phase dispensations.
        /// </param>
        public GTOutOfPhaseLengthConstraint(int maxNrOfOutOfPhaseDispensations)
        {
            m_maxNrOfOutOfPhaseDispensations = maxNrOfOutOfPhaseDispensations;
        }

        /// <summary>
        /// Validates the specified theoretical histogram.
        /// </summary>
        /// <param name="theoreticalHistogram">
        /// The theoretical histogram.
        /// </param>
        /// <param name="result">
        /// The result.
        /// </param>
        /// <returns>
        /// false if there are too long out of phase regions.
        /// </returns>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> sourceArea = new List<SequenceArea>();

            foreach (var region in theoreticalHistogram.Regions)
            {
                // The comparison is strict, so a region exactly at the limit passes.
                if (region is ConstantSumRegion && region.Length > m_maxNrOfOutOfPhaseDispensations)
                {    // add to warning area
                    sourceArea.Add(new SequenceArea(
                        region.GetDispensationStartPosition(),
                        region.Length));
                }
            }
            // All overlong regions are reported together in a single warning, and the method
            // returns false only when at least one was found.
            if (sourceArea.Count > 0)
            {   // Results e.g in too long out of phase regions

                result = new ConstraintWarning(
                    GTWarningMessages.LongOutOfPhaseStretch,
                    sourceArea);
                return false;
            }

            result = null;
            return true;
        }
    }
}
