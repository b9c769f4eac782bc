/*
 * Models a haplotype written as two or more parenthesised allele strings separated by '/', and
 * parses them into the allele list. In FULL representation mode, ToString, the indexer and Length
 * use the base ToString result; in the other mode they use only the active allele. A new haplotype
 * starts with m_analyze set to false.
 */
using System;
using System.Collections.Specialized;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public class Haplotype: Polymorphism, ICloneable
    {
        public Haplotype(string sequence)
            : base(sequence)
        {
            m_analyze = false;
            m_alleles = ParseSequence(sequence);
            SetActiveAllele();
        }

        public override string ToString()
        {
            if (m_representationMode == RepresentationMode.FULL)
                return base.ToString();
            else
                return Alleles[ActiveAlleleIdx];            
        }
        
        private static StringCollection ParseSequence(string seq)
        {
            // Every match in the text is scanned, and Captures keeps each repetition of the
            // haplotype group. So (X)/(Y)/(Z) yields X, Y and Z in that order, and an empty pair
            // of parentheses adds an empty allele.
            Regex r = new Regex(RegEx);
            MatchCollection hapAllele = r.Matches(seq);
            StringCollection resultCollection = new StringCollection();

            foreach (Match m in hapAllele)
            {
                CaptureCollection captures = m.Groups["haplotype"].Captures;
                foreach (Capture c in captures) {
                    resultCollection.Add(c.ToString());
                }
            }
            return resultCollection;
        }
        
        /// <summary>
        /// Gets the symbol at position idx
        /// </summary>
        public override char this[int idx]
        {
            get
            {
                if (m_representationMode == RepresentationMode.FULL)
                {
                   return this.ToString()[idx];
                }
                else
                {
                    return this.Alleles[ActiveAlleleIdx][idx];
                }
            }
        }

        /// <summary>
        /// Length property.
        /// </summary>
        public override int Length
        {
            get
            {
                if (m_representationMode == RepresentationMode.FULL)
                    return this.ToString().Length;
                else
                    return this.Alleles[m_activeAlleleIdx].ToString().Length;
            }
        }

        /// <summary>
        /// Returns the regular expression that matches a Haplotype region.
        /// </summary>
        public static string RegEx
        {
            get
            {
                // The repeated '(...)/' group followed by a final '(...)' needs at least two
                // alleles. Each allele may hold only characters from IUPACCodes.NucleotideCodes,
                // and it may be empty.
                return "(?<haplotypes>(" +
                    "[(]" +
                    "(?<haplotype>[" +
                        IUPACCodes.NucleotideCodes +
                    "]*)" +
                    "[)]/){1,}" +
                    "[(]" +
                    "(?<haplotype>[" +
                        IUPACCodes.NucleotideCodes +
                    "]*)" +
                    "[)]" +
                ")";
            }
        }

        public override object Clone()
        {
            // Building from Representation parses the alleles again. The fields copied afterwards
            // then overwrite the active allele index and the analyze flag that the constructor
            // set.
            Haplotype result = new Haplotype(this.Representation);
            result.m_analysisResult = this.m_analysisResult;
            result.m_activeAlleleIdx = this.m_activeAlleleIdx;
            result.m_representationMode = this.m_representationMode;
            result.m_analyze = this.m_analyze;
            return result;
        }

	}
}
