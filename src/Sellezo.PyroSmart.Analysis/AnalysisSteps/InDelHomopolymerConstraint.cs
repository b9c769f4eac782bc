using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
	/// <summary>
	/// Represents a constraint that checks that the out of phase y-transition does not result
	/// in a homopolymers if interpreted as N-nucleotides.
	/// </summary>
	public class InDelHomopolymerConstraint : IConstraint<TheoreticalHistogram>
	{
		/// <summary>
		/// Initializes a new instance of the <b>InDelHomopolymerConstraint</b> class.
		/// </summary>
		/// <param name="homopolymerHeight">The greatest allowed resulting height.</param>
		public InDelHomopolymerConstraint(int homopolymerHeight)
		{
			this.HomopolymerHeight = homopolymerHeight;
		}

		/// <summary>
		/// Checks whether the specified InDel can cause a homopolymer above the limit.
		/// </summary>
		/// <param name="inDel">The InDel.</param>
		/// <param name="homopolymerLimit">The greatest allowed resulting height.</param>
		/// <returns>True if a homopolymer above the limit can result, else false.</returns>
		private static bool CheckInDelForHomopolymers(InDel inDel, int homopolymerLimit)
		{
			foreach (string allele in inDel.Alleles)
			{
				if (!String.IsNullOrEmpty(allele))
				{
					// This check is always true once the null-or-empty test has passed.
					if (allele.Length > 0)
					{// Ey, there does exist an allele that can cause homopolymers.
						int resultLength = 0;
						int inDelLength = 0; // Number of N in the InDel.
						// Stays true only if every base in the allele equals the first base.
						bool homopolymerCausingInDel = true;

						char cause = allele[0];

						#region Count the length of the homopolymer condition of this allele.
						foreach (char alleleNuc in allele)
						{
							// Counted before the comparison, so on a mismatch the count includes
							// the differing base; the value is then unused since the flag is
							// false.
							inDelLength++;
							if (alleleNuc != cause)
							{// Nothing more is counted, since we have
								// a two different nucleotides in the same region => no homopolymers.
								homopolymerCausingInDel = false;
								break;
							}
						}
						#endregion

						if (homopolymerCausingInDel)
						{
							// Neighbours that are not conserved sequence are skipped, adding
							// nothing to the run length.
							ConservedSequence conservedBefore = inDel.Previous as ConservedSequence;
							ConservedSequence conservedAfter = inDel.Next as ConservedSequence;

							#region Check the "monosequence length" of the regions before and after the InDel
							// Before
							if (conservedBefore != null)
							{
								// Walks backwards from the base next to the InDel and stops at the
								// first different base, so only the adjacent run counts.
								for (int i = conservedBefore.Length - 1; i >= 0; i--)
								{
									if (conservedBefore[i] == cause)
									{
										resultLength++;
									}
									else
									{
										break;
									}
								}
							}
							// After
							if (conservedAfter != null)
							{
								// Walks forward from the base next to the InDel, counting the
								// adjacent run only.
								for (int i = 0; i < conservedAfter.Length; i++)
								{
									if (conservedAfter[i] == cause)
									{
										resultLength++;
									}
									else
									{
										break;
									}
								}
							}

							// Example: allele "AA" with two A's before and one after gives 2 + 2 +
							// 1 = 5, flagged when the limit is 4. resultLength is not reset per
							// allele, but each allele ends in a return or the next loop pass
							// builds a fresh counter.
							if (resultLength + inDelLength > homopolymerLimit)
							{// We are above the limit!
								return true;
							}
							#endregion
						}
					}
				}
			}
			// Null or empty alleles and alleles of mixed bases never flag, so an InDel with only
			// such alleles passes.
			return false;
		}

		/// <summary>
		/// Gets or sets the height cutoff for homopolymers.
		/// </summary>
		/// <value>The height cutoff for homopolymers.</value>
		private int HomopolymerHeight { get; set; }

		/// <summary>
		/// Checks the theoretical histogram to see if it meets the constraint.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram to check.</param>
		/// <param name="result">The result.</param>
		/// <returns>True if it validated OK, else false.</returns>
		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
			List<SequenceArea> problematicRegions = new List<SequenceArea>();

			foreach (SequenceRegion region in theoreticalHistogram.Regions)
			{
				// Only out-of-phase regions are checked; constant-sum regions are left to the
				// length constraint.
				if (region is OutOfPhaseRegion)
				{
					int nrOfInDels = 0;
					InDel inDel = null;
					foreach (SubSequence ss in region.Sequence.SubSequences)
					{
						if (ss is Polymorphism)
						{
							// Every polymorphism is counted, InDel or not, so an InDel sharing a
							// region with any other polymorphism is not checked.
							nrOfInDels++;
							if (ss is InDel)
							{
								inDel = ss as InDel;
							}
						}
					}

					// With two or more InDels, inDel holds only the last one, but the count test
					// skips the region anyway.
					if (nrOfInDels == 1 && inDel != null)
					{
						bool homopolymerCausingInDel = CheckInDelForHomopolymers(inDel, this.HomopolymerHeight);
						if (homopolymerCausingInDel)
						{
							// The whole region is reported, not just the InDel's position.
							problematicRegions.Add(new SequenceArea(region.GetDispensationStartPosition(), region.Length));
						}
					}
				}
			}

			if (problematicRegions.Count > 0)
			{
				result = new ConstraintWarning(AnalysisWarningMessages.HomopolymerinInDelContraintError, problematicRegions);
				return false;
			}

			result = null;
			return true;
		}

		/// <summary>
		/// Checks the specified InDel to see if it meets the constraint.
		/// </summary>
		/// <param name="inDel">The InDel.</param>
		/// <returns>True if it validated OK, else false.</returns>
		public bool Validate(InDel inDel)
		{
			// Negates the check so true means the InDel passes, matching the other Validate.
			return (!CheckInDelForHomopolymers(inDel, this.HomopolymerHeight));
		}
	}
}
