using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
	/// <summary>
	/// Represents a constraint that checks that the dispensation order is not too long.
	/// </summary>
	[Serializable]
	public class DispensationOrderLengthConstraint : IConstraint<TheoreticalHistogram>
	{
		private int m_maxNrOfDispensations;

		/// <param name="maxNrOfDispensations">The longest dispensation order that passes.</param>
		public DispensationOrderLengthConstraint(int maxNrOfDispensations)
		{
			m_maxNrOfDispensations = maxNrOfDispensations;
		}

		/// <summary>
		/// A longer order gives a warning on the dispensations past the limit.
		/// </summary>
		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
			if (theoreticalHistogram.Length > m_maxNrOfDispensations)
			{
				result = new ConstraintWarning(AnalysisWarningMessages.LongDispensationOrder, new List<SequenceArea>
					{ new SequenceArea(m_maxNrOfDispensations, theoreticalHistogram.Length - m_maxNrOfDispensations) });
				return false;
			}
			result = null;
			return true;
		}
	}
}
