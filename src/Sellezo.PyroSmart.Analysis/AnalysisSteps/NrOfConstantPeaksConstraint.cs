using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
	/// <summary>
	/// Represents a constraint on the minimum number of constant peak that are required to exist for variable position analysis.
	/// </summary>
	[Serializable]
	public class NrOfConstantPeaksConstraint : IConstraint<TheoreticalHistogram>
	{
		/// <summary>
		/// Initializes a new instance of the <b>NrOfConstantPeaksConstraint</b> class.
		/// </summary>
		/// <param name="requiredNrOfConstantPeaks">The minimum number of constant peaks required.</param>
		public NrOfConstantPeaksConstraint(int requiredNrOfConstantPeaks)
		{
			m_requiredNrOfConstantPeaks = requiredNrOfConstantPeaks;
		}

		/// <summary>
		/// Validates the theoretical histogram to see if it meets the constraint.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram object to validate.</param>
		/// <param name="result">The result of validating the theoretical histogram.</param>
		/// <returns>True if it validated OK, else false.</returns>
		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
			// Stays empty in this constraint; the error is about the whole histogram, not a
			// region, so no areas are reported.
			List<SequenceArea> problematicfRegions = new List<SequenceArea>();
			int nrOfConstantPeaks = 0;

			foreach (SequenceDispensation disp in theoreticalHistogram)
			{
                // A peak counts only if it is constant and has a positive ideal intensity;
                // constant peaks of ideal intensity zero are not counted.
                if (disp.IsConstantPeak() && disp.GetIdealIntensity() > 0)
				{
					nrOfConstantPeaks++;
				}
			}

			// A required count of zero or less always passes, including for an empty histogram.
			if (nrOfConstantPeaks < m_requiredNrOfConstantPeaks)
			{
                // Reported as an error rather than a warning, unlike the other constraints in this
                // set.
                result = new ConstraintError(AnalysisWarningMessages.RefPeaksConstraintError, problematicfRegions);
				return false;

			}

			result = null;
			return true;
		}

		private int m_requiredNrOfConstantPeaks = 0;
    }
}
