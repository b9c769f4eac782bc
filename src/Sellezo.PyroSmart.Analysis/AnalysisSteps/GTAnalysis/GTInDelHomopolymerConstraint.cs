/*
 * Flags out-of-phase regions whose single InDel would form a homopolymer run longer than a set
 * limit. Each allele made of one repeated base is extended by counting matching bases backward
 * through the preceding conserved sequence and forward through the following one. If the allele
 * length plus those neighbouring bases exceeds the limit, the InDel is flagged. The histogram
 * overload gathers the dispensation areas of all flagged regions into one warning, and a second
 * overload checks a single InDel.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    public class GTInDelHomopolymerConstraint : IConstraint<TheoreticalHistogram>
    {
        public GTInDelHomopolymerConstraint(int homopolymerHeight)
        {
            HomopolymerHeight = homopolymerHeight;
        }

        /// <summary>
        /// Returns true as soon as one single-base allele, together with matching neighbouring
        /// bases, exceeds the limit. For example, allele "AA" between sequences ending "CAA" and
        /// starting "AT" gives 2 + 2 + 1 = 5, which exceeds a limit of 4. Null or empty alleles are
        /// skipped.
        /// </summary>
        private static bool CheckInDelForHomopolymers(
            InDel inDel,
            int homopolymerLimit)
        {
            foreach (String allele in inDel.Alleles)
            {
                if (!String.IsNullOrEmpty(allele) && allele.Length > 0)
                {
                    int homopolymerLength = 0;
                    int alleleLength = 0;
                    // Alleles mixing several bases are ruled out; only single-base alleles can
                    // extend a homopolymer.
                    bool ruleOut = true;
                    char pos1 = allele[0];
                    foreach (char nucleotide in allele)
                    {
                        alleleLength++;
                        if (nucleotide != pos1)
                        {
                            ruleOut = false;
                            break;
                        }
                    }
                    if (ruleOut)
                    {
                        // A neighbour that is missing or is not a conserved sequence adds nothing
                        // to the run.
                        ConservedSequence previousConservedSequence =
                            inDel.Previous as ConservedSequence;
                        ConservedSequence nextConservedSequence =
                            inDel.Next as ConservedSequence;
                        if (previousConservedSequence != null)
                            for (int j = previousConservedSequence.Length - 1; j >= 0; j--)
                            {
                                if (previousConservedSequence[j] != pos1)
                                    break;
                                homopolymerLength++;
                            }

                        if (nextConservedSequence != null)
                            for (int j = 0; j < nextConservedSequence.Length; j++)
                            {
                                if (nextConservedSequence[j] != pos1)
                                    break;
                                homopolymerLength++;
                            }
                        if (homopolymerLength + alleleLength > homopolymerLimit)
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Fixed at construction. A run exactly equal to the limit still passes, because the test
        /// is strictly greater than.
        /// </summary>
        private int HomopolymerHeight { get; set; }

        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> sourceArea = new List<SequenceArea>();
            foreach (var region in theoreticalHistogram.Regions)
            {
                if (region is OutOfPhaseRegion)
                {
                    int polimorphismCounter = 0;
                    InDel theInDel = null;
                    foreach (var subsequence in region.Sequence.SubSequences)
                    {
                        if (subsequence is Polymorphism)
                        {
                            polimorphismCounter++;
                            if (subsequence is InDel)
                                theInDel = subsequence as InDel;
                        }
                    }
                    // Only regions whose sole polymorphism is an InDel are checked; regions with
                    // two or more polymorphisms are skipped.
                    if (polimorphismCounter == 1 && theInDel != null)
                    {
                        bool homoteliomereInIndel = CheckInDelForHomopolymers(theInDel, HomopolymerHeight);
                        if (homoteliomereInIndel)
                        { // add to warning area
                            sourceArea.Add(new SequenceArea(
                                region.GetDispensationStartPosition(),
                                region.Length));
                        }
                    }
                }
            }
            // All flagged regions share one warning; result is null when nothing is flagged.
            if (sourceArea.Count > 0)
            {
                result = new ConstraintWarning(
                    GTWarningMessages.HomopolymerinInDelContraintError,
                    sourceArea);
                return false;
            }

            result = null;
            return true;
        }

        /// <summary>
        /// True means this InDel stays within the homopolymer limit.
        /// </summary>
        public bool Validate(InDel inDel)
        {
            bool homopolymerHeight = CheckInDelForHomopolymers(inDel, HomopolymerHeight);
            return !homopolymerHeight;
        }
    }
}
