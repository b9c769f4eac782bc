/*
 * Checks a theoretical histogram for regions whose genotyping outcome would be ambiguous or
 * incomplete and reports all problems in one combined error. Validate walks the regions:
 * out-of-phase regions with several polymorphisms are tested by pairing every theoretical
 * alternative and looking for two different genotypes with the same key, undefined regions are
 * flagged, and incomplete regions get a warning. It also clears the Analyze flag on polymorphisms
 * in undefined regions and in incomplete regions not in phase, so running it changes the histogram
 * it checks. GenerateGenotypeString and GetAlleleRepresentation turn a pair of variable-position
 * strings into readable genotype text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;
using System.Collections.Specialized;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    [Serializable]
    public class GTTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
    {
        public GTTheoreticalHistogramConstraint() { }

        /// <summary>
        /// Checks if analysis of a sequence would result in any ambiguous outcomes
        /// </summary>
        /// <param name="theoreticalHistogram">The TheoreticalHistogram one wants to check</param>
        /// <param name="result">A list of areas were the problem is situated, if there is one</param>
        /// <returns>True if it is no risk of ambiguities, false otherwise</returns>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            // Areas accumulate one per flagged region across the whole walk, while the message
            // collection is checked before most additions so a repeated message is not added
            // twice.
            List<SequenceArea> error = new List<SequenceArea>();
            StringCollection errorMessages = new StringCollection();
            
            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                string warningMessage;
                if (region is OutOfPhaseRegion)
                {
                    // Only regions with more than one polymorphism subsequence go through the
                    // pairing below; the others skip the ambiguity check.
                    var polymorphismCount = (from p in region.Sequence.SubSequences
                                             where p is Polymorphism
                                             select p).Count();

                    if (polymorphismCount > 1)
                    {
                        // Maps each combination key to the first genotype text seen for it; a
                        // second, different genotype on the same key is the ambiguity.
                        Dictionary<string, string> theoreticalToGenotype = new Dictionary<string, string>();
                        TheoreticalAlternative[] theoreticalAlternatives = region.TheoreticalAlternatives;
                        List<string> variablePositions = new List<string>();

                        foreach (TheoreticalAlternative theoreticalAlternative in theoreticalAlternatives)
                        {
                            variablePositions.Add(theoreticalAlternative.VariablePositions);
                        }

                        int nrOfTheoreticalAlternatives = theoreticalAlternatives.Length;
                        bool breake = false;

                        // Because j starts at i, each unordered pair is tried once and homozygous
                        // pairs are included; 3 alternatives give 6 combinations. The breake flag
                        // stops both loops at the first conflict.
                        for (int i = 0; i < nrOfTheoreticalAlternatives && breake == false; i++)
                        {
                            for (int j = i; j < nrOfTheoreticalAlternatives && breake == false; j++)
                            {

                                // Each pair is combined with equal weights of 0.5, and the text of
                                // that combination is the key two genotypes must share to count as
                                // ambiguous.
                                TheoreticalCombination t = new TheoreticalCombination(theoreticalAlternatives[i],
                                    theoreticalAlternatives[j], 0.5, 0.5);

                                string key = t.ToString();
                                // The two variable-position strings are ordered with
                                // string.Compare before joining, so the text does not depend on
                                // which alternative came first; for example "T" and "C" become
                                // "C/T".
                                string shouldBeInPhaseRegionVariablePositions = string.Compare(variablePositions[j], variablePositions[i]) < 0 ? variablePositions[j] + "/" + variablePositions[i] : variablePositions[i] + "/" + variablePositions[j];
                                string value = GenerateGenotypeString(region as OutOfPhaseRegion, shouldBeInPhaseRegionVariablePositions);

                                if (theoreticalToGenotype.ContainsKey(key))
                                {
                                    if (theoreticalToGenotype[key] != value)
                                    {
                                        // Only the first conflict per region is reported, and its
                                        // message quotes both clashing genotypes as an example.
                                        breake = true;
                                        warningMessage = GTWarningMessages.AmbiguousGenotype_AssaySetup;
                                        if (!errorMessages.Contains(warningMessage))
                                            errorMessages.Add(warningMessage + " (e.g. " + value + " and " + theoreticalToGenotype[key] + ").");
                                        error.Add(new SequenceArea(region.GetStartPosition(), region.Length));
                                    }
                                }
                                else
                                {
                                    theoreticalToGenotype.Add(key, value);
                                }
                            }
                        }
                    }
                }
                else if (region is UnDefinedRegion)
                {
                    // An undefined region keeps its InDels analyzable but switches off analysis of
                    // every other polymorphism in it before being flagged.
                    DisableAllPolymorphismsButInDelsInRegion(region);
                    warningMessage = GTWarningMessages.NotInPhaseAtEndfPhaseConstraintError;
                    if (!errorMessages.Contains(warningMessage))
                        errorMessages.Add(warningMessage);
                    error.Add(new SequenceArea(region.GetStartPosition(), region.Length));
                }
                // Completeness is checked for every region type, so an out-of-phase or undefined
                // region can add this warning as well; no area is recorded for it.
                if (!region.IsComplete)
                {
                    if (region is InPhaseRegion)
                    {
                        warningMessage = GTWarningMessages.LackOfTerminalInfoConstraintError;
                    }
                    else
                    {
                        warningMessage = GTWarningMessages.LackOfTerminalInfoInVarPosConstraintError;
                        // Unlike the undefined case, an incomplete region that is not in phase
                        // turns off all its polymorphisms, InDels included.
                        DisableAllPolymorphismsInRegion(region);
                    }
                    if (!errorMessages.Contains(warningMessage))
                        errorMessages.Add(warningMessage);
                }
            }
            // Messages are joined with newlines in the order first met; the result is null
            // whenever validation passes.
            if (errorMessages.Count > 0)
            {
                StringBuilder finalErrorMessage = new StringBuilder();
                finalErrorMessage.Append(errorMessages[0]);
                for (int i = 1; i < errorMessages.Count; i++)
                {
                    finalErrorMessage.Append(Environment.NewLine + errorMessages[i]);
                }
                result = new ConstraintError(finalErrorMessage.ToString(), error);
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }

        /// <summary>
        /// Builds a comma-separated list with one ordered pair per SNP or InDel, walking the two
        /// sides of selectedGenotype with separate cursors pos1 and pos2. For example, a region
        /// with two SNPs and "GC/AT" gives "A/G, C/T". Expects a '/' so that both sides exist.
        /// </summary>
        private string GenerateGenotypeString(OutOfPhaseRegion polyRegion, string selectedGenotype)
        {
            string genotype = string.Empty;
            string[] alleles = selectedGenotype.Split('/');
            // This total SNP count is passed unchanged to every InDel and is not reduced as SNPs
            // are consumed.
            int nrOfSNPs = 0;
            foreach (SubSequence subSeq in polyRegion.Sequence.SubSequences)
            {
                if (subSeq is SNP)
                    nrOfSNPs++;
            }
            int pos1 = 0, pos2 = 0;
            bool firstGenotype = true;
            foreach (SubSequence subSeq in polyRegion.Sequence.SubSequences)
            {
                if (subSeq is SNP)
                {
                    if (!firstGenotype)
                        genotype += ", ";
                    string f1f2 = (alleles[0][pos1] < alleles[1][pos2]) ?
                        alleles[0][pos1] + "/" + alleles[1][pos2] : alleles[1][pos2] + "/" + alleles[0][pos1];
                    firstGenotype = false;
                    pos1++;
                    pos2++;
                    genotype += f1f2;
                }
                else if (subSeq is InDel)
                {
                    if (!firstGenotype)
                        genotype += ", ";

                    // Candidates are the InDel's non-empty alleles that the rest of each side
                    // starts with; only the first match is used later.
                    string[] preallele1 = subSeq.Alleles.Cast<string>().Where(allele => (alleles[0].Substring(pos1).StartsWith(allele) && !string.IsNullOrEmpty(allele))).ToArray();
                    string[] preallele2 = subSeq.Alleles.Cast<string>().Where(allele => (alleles[1].Substring(pos2).StartsWith(allele) && !string.IsNullOrEmpty(allele))).ToArray();
                    // Remaining length is the whole side's length minus the first match, not a
                    // length measured from the cursor.
                    int remainingAllele1 = preallele1.Length > 0 ? alleles[0].Length - preallele1[0].Length : alleles[0].Length;
                    int remainingAllele2 = preallele2.Length > 0 ? alleles[1].Length - preallele2[0].Length : alleles[1].Length;
                    string f1 = GetAlleleRepresentation(ref pos1, preallele1, nrOfSNPs, remainingAllele1, preallele2.Length),
                        f2 = GetAlleleRepresentation(ref pos2, preallele2, nrOfSNPs, remainingAllele2, preallele1.Length);
                    string f1f2 = (f1.CompareTo(f2) < 1) ? (f1 + "/" + f2) : (f2 + "/" + f1);
                    firstGenotype = false;
                    genotype += f1f2;
                }

            }
            return genotype;
        }

        /// <summary>
        /// Returns the matched allele and moves pos past it. If there is no match, or the side has
        /// nothing left while SNPs exist, it returns GetDeletionString for the other side's match
        /// count raised to at least 1, and pos stays put.
        /// </summary>
        private static string GetAlleleRepresentation(ref int pos, string[] allele1, int remainingSNPs, int remainingAllele1, int lengthAllele2)
        {
            string allele = string.Empty;
            if (allele1.Length == 0 || (remainingAllele1 == 0 && remainingSNPs > 0))
            {
                int lengthOfDeletion = lengthAllele2 == 0 ? 0 : lengthAllele2;
                allele += Utils.AnalysisUtils.GetDeletionString(Math.Max(1, lengthOfDeletion));
            }
            else if (allele1.Length > 0)
            {
                allele += allele1[0];
                pos += allele1[0].Length;
            }
            return allele;
        }

        private static void DisableAllPolymorphismsInRegion(SequenceRegion seqReg)
        {
            foreach (var sub in seqReg.Sequence.SubSequences)
            {
                var polymorphism = sub as Polymorphism;
                if (polymorphism != null)
                {
                    polymorphism.Analyze = false;
                }
            }
        }


        private static void DisableAllPolymorphismsButInDelsInRegion(SequenceRegion seqReg)
        {
            foreach (var sub in seqReg.Sequence.SubSequences)
            {
                var polymorphism = sub as Polymorphism;
                if (polymorphism != null)
                {
                    if (!(polymorphism is InDel))
                    {
                        polymorphism.Analyze = false;
                    }
                }
            }
        }
    }  
}
