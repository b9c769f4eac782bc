/*
 * Holds a called genotype string with its QDiff and QScore values and, optionally, a list of
 * ambiguous genotypes, and splits the genotype into alleles.
 */
using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    [Serializable]
    public class GenotypeResult
    {
        public GenotypeResult()
        {
            // The default is an empty genotype with both scores NaN. AmbiguousGenotypes stays null
            // unless the four-argument constructor is used.
            Genotype = string.Empty;
            QDiff = double.NaN;
            QScore = double.NaN;
        }

        public GenotypeResult(string genotype, double qDiff, double score)
        {
            Genotype = genotype;
            QDiff = qDiff;
            QScore = score;
        }

        public GenotypeResult(List<string> ambiguousGenotypes, string genotype, double qDiff, double score)
            : this(genotype, qDiff, score)
        {
            AmbiguousGenotypes = ambiguousGenotypes;
        }

        public string Genotype { get; set; }
        public List<string> AmbiguousGenotypes { get; set; }
        public double QDiff { get; set; }
        public double QScore { get; set; }

        /// <summary>
        /// Equals(object) keeps reference equality, while the typed overload below compares only
        /// the Genotype strings, so the result depends on the static type of the argument.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(GenotypeResult obj)
        {
            // Compares Genotype with ordinal string equality and ignores the scores and
            // AmbiguousGenotypes.
            return obj != null && obj.Genotype == Genotype;
        }

        public List<string> GetAlleles()
        {
            List<string> alleles = new List<string>();
            // Splits on '/': "A/G" gives ["A","G"] and "A" gives ["A"], while the default empty
            // genotype gives one empty string. A null Genotype throws NullReferenceException.
            string[] alleleArr = Genotype.Split('/');
            foreach (string allele in alleleArr)
            {
                alleles.Add(allele);
            }

            return alleles;
        }
    }
}
