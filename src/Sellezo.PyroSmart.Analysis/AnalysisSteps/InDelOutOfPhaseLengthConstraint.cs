using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
	/// <summary>
	/// Represents a constraint that checks that the regions of InDels (variable-sum regions) do not
	/// have too many variable dispensations.
	/// </summary>
	[Serializable]
	public class InDelOutOfPhaseLengthConstraint : IConstraint<TheoreticalHistogram>
	{
		private int m_maxNrOfVariableDispensations;

		/// <param name="maxNrOfVariableDispensations">The most non-constant dispensations a variable-sum region may have.</param>
		public InDelOutOfPhaseLengthConstraint(int maxNrOfVariableDispensations)
		{
			m_maxNrOfVariableDispensations = maxNrOfVariableDispensations;
		}

		/// <summary>
		/// Every variable-sum region with more non-constant dispensations than the limit is listed
		/// in one warning.
		/// </summary>
		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
			List<SequenceArea> problematicRegions = new List<SequenceArea>();
			foreach (SequenceRegion region in theoreticalHistogram.Regions)
			{
				if (region is VariableSumRegion)
				{
					int nrOfVariableDispensations = 0;
					foreach (SequenceDispensation dispensation in region)
					{
						if (!dispensation.IsConstantPeak())
							nrOfVariableDispensations++;
					}
					if (nrOfVariableDispensations > m_maxNrOfVariableDispensations)
						problematicRegions.Add(new SequenceArea(region.GetDispensationStartPosition(), region.Length));
				}
			}

			if (problematicRegions.Count > 0)
			{
				result = new ConstraintWarning(AnalysisWarningMessages.LongInDelOutOfPhaseStretch, problematicRegions);
				return false;
			}
			result = null;
			return true;
		}
	}
}
