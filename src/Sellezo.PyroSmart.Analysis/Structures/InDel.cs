using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// An insertion/deletion site whose alleles are an empty allele plus the bracketed inserts;
    /// analyzed by default, unlike Haplotype.
    /// </summary>
    [Serializable]
    public class InDel: Polymorphism, ICloneable
    {

        public InDel(string sequence)
            : base(sequence)
        {
            m_analyze = true;
            // Alleles must be parsed before SetActiveAllele, which chooses among them.
            m_alleles = ParseSequence(sequence);
            SetActiveAllele();
        }

        public override string ToString()
        {
            // FULL shows the whole bracketed notation; otherwise only the active allele's bases,
            // which may be empty for the deletion allele.
            if (m_representationMode == RepresentationMode.FULL)
                return base.ToString();
            else
                return Alleles[ActiveAlleleIdx];
        }
        /// <summary>
        /// Checks if the InDel has Homopolymer alleles
        /// </summary>
        /// <returns>true if InDel has homopolymer alleles</returns>
        public bool IsHomopolymer()
        {
            bool isHomopolymer = false;
            // Only a two-allele InDel (the empty allele plus one insert) can count as a
            // homopolymer; IUPAC splits giving more alleles always return false.
            if (Alleles.Count == 2)
            {
                // Find the non zero length allele
                string allele = (Alleles[0].Length > 0) ? 
                                 Alleles[0] : 
                                 Alleles[1];
                // A single base is not treated as a homopolymer; "AAA" gives true, "AAT" false.
                if (allele.Length > 1)
                {
                    isHomopolymer = true;
                    char refLetter = allele[0];
                    foreach (char letter in allele)
                    {
                        if (letter != refLetter)
                        {
                            isHomopolymer = false;
                            break;
                        }
                    }
                }
            }
            return isHomopolymer;
        }

        /// <summary>
        /// Index 0 is always the empty allele, so the inserted alleles start at index 1.
        /// </summary>
        private StringCollection ParseSequence(string seq)
        {
            Regex r = new Regex(RegEx);
            MatchCollection iupacMatches = r.Matches(seq);
            StringCollection resultCollection = new StringCollection();

            // An InDel may have a zero-length allele. 
            resultCollection.Add("");

            Regex snpRegEx = new Regex(SNP.RegEx);

            foreach (Match m in iupacMatches)
            {
                // Each match captures exactly one insert group, since the three insert
                // alternatives are exclusive.
                if ( m.Groups["insert"].Captures.Count == 1 ) // This has to be true
                {
                    // Check for IUPAC codes
                    string pureInsert = m.Groups["insert"].Captures[0].ToString();
                    MatchCollection availableStringsForIUPAC = snpRegEx.Matches(pureInsert);
                    // An insert that the SNP pattern recognises is expanded into its
                    // slash-separated nucleotides, so "[A/G]" yields alleles "", "A", "G".
                    if (availableStringsForIUPAC.Count > 0)
                    {
                        string nucleotides = SNP.GetSNPAlleles(pureInsert);
                        // Both the IUPAC and slashed forms are stored; with several such matches
                        // only the last one is kept.
                        m_iupacRepresentation = "[" + IUPACCodes.ToIUPAC(nucleotides).ToString() + "]";
                        m_slashedRepresentation = "[" + nucleotides + "]";

                        // Split alleles and add to collection
                        resultCollection.AddRange(nucleotides.Split(new char[] { '/' }));
                    }
                    else
                    {
                        // Add to collection
                        resultCollection.Add(pureInsert);
                    }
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
                if (this.m_representationMode == RepresentationMode.FULL)
                    return this.ToString()[idx];
                else
                    return this.Alleles[ActiveAlleleIdx][idx];
            }
        }

        /// <summary>
        /// Length property.
        /// </summary>
        public override int Length
        {
            get
            {
                if (this.m_representationMode == RepresentationMode.FULL)
                    return this.ToString().Length;
                else
                    return this.Alleles[m_activeAlleleIdx].ToString().Length;
            }
        }

        /// <summary>
        /// Returns the regular expression that matches an InDel region.
        /// </summary>
        public static string RegEx
        {
            get
            {
                // Accepts a run of plain nucleotides, one IUPAC code, or nucleotides separated by
                // slashes, always inside square brackets.
                return "(?<inDel>(" +						// Start of whole matched region
                       "([[])" +								// Brackets open
                       "((?<insert>[" + IUPACCodes.NucleotideCodes + "]+)" +	// Capture 1 or more non IUPAC Codes
                       "|(?<insert>[" + IUPACCodes.IupacCodes + "])" +	// Capture a pure IUPAC code
                       "|(?<insert>(" +
                       "[" + IUPACCodes.NucleotideCodes + "]/){1,}" +							// Match a nucleotide code and a '/' one or more times
                       "[" + IUPACCodes.NucleotideCodes + "]))" +							// Match the last nucleotide code
                       "([]])))"; // Brackets close and end of whole matched region
            }
        }

        public override object Clone()
        {
            // Rebuilding from Representation re-parses the alleles; the remaining state is copied
            // afterwards so the constructor's defaults do not overwrite it.
            InDel result = new InDel(this.Representation);
            result.m_analysisResult = this.m_analysisResult;
            result.m_activeAlleleIdx = this.m_activeAlleleIdx;
            result.m_representationMode = this.m_representationMode;
            result.m_analyze = this.m_analyze;
            return result;
        }

    }
}
