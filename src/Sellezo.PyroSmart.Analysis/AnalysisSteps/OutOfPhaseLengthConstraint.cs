using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
	/// <summary>
	/// Represents a constraint that checks that out of phase regions are not to long.
	/// </summary>
	[Serializable]
	public class OutOfPhaseLengthConstraint : IConstraint<TheoreticalHistogram>
	{
		/// <summary>
		/// Starts at int.MaxValue so nothing is flagged, but the constructor always overwrites it.
		/// </summary>
		private int m_maxNrOfOutOfPhaseDispensations = int.MaxValue;

		/// <summary>
		/// Initializes a new instance of the <b>OutOfPhaseLengthConstraint</b> class.
		/// </summary>
		/// <param name="maxNrOfOutOfPhaseDispensations">The maximum length that an out of phase region is allowed to be.</param>
		public OutOfPhaseLengthConstraint(int maxNrOfOutOfPhaseDispensations)
		{
			m_maxNrOfOutOfPhaseDispensations = maxNrOfOutOfPhaseDispensations;
		}

		/// <summary>
		/// Validates the theoretical histogram to see if it meets the constraint.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram object to validate.</param>
		/// <param name="result">The result of validating the theoretical histogram.</param>
		/// <returns>True if it validated OK, else false.</returns>
		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
			List<SequenceArea> problematicRegions = new List<SequenceArea>();

			foreach (SequenceRegion region in theoreticalHistogram.Regions)
			{
				// Only constant-sum regions are measured against the limit; other region types are
				// never flagged here.
				if (region is ConstantSumRegion)
				{
					// A region exactly as long as the maximum passes; only strictly longer ones
					// are flagged, e.g. a limit of 5 flags length 6 and up.
					if (region.Length > m_maxNrOfOutOfPhaseDispensations)
					{
						// Each flagged area starts at the region's first dispensation and spans
						// its full length.
						problematicRegions.Add(new SequenceArea(region.GetDispensationStartPosition(), region.Length));
					}
				}
			}

			if (problematicRegions.Count > 0)
			{
				// A warning, not an error: the histogram still fails validation, but every long
				// region is listed, not just the first.
				result = new ConstraintWarning(AnalysisWarningMessages.LongOutOfPhaseStretch, problematicRegions);
				return false;
			}

			result = null;
			return true;
		}
	}
}
