using System;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A single nucleotide polymorphism, written as slash-separated bases ("A/G") or as an IUPAC
    /// code ("R"). Analyzed by default.
    /// </summary>
    [Serializable]
    public class SNP : Polymorphism
    {
        public SNP(string sequence)
            : base(sequence)
        {
            m_analyze = true;
            m_slashedRepresentation = GetSNPAlleles(sequence);
            m_iupacRepresentation = IUPACCodes.ToIUPAC(m_slashedRepresentation).ToString();
            m_alleles.AddRange(m_slashedRepresentation.Split('/'));
            SetActiveAllele();
        }

        /// <summary>
        /// Returns the regular expression that matches a SNP.
        /// </summary>
        public static string RegEx
        {
            get
            {
                return "(?<snp>[" + IUPACCodes.NucleotideCodes + "](/[" + IUPACCodes.NucleotideCodes + "])+" +
                       "|[" + IUPACCodes.IupacCodes + "])";
            }
        }

        /// <summary>
        /// Returns the alleles of a SNP notation slash-separated: "R" and "A/G" both give "A/G".
        /// </summary>
        public static string GetSNPAlleles(string sequence)
        {
            if (sequence.Length == 1)
                return IUPACCodes.ToSlashed(sequence[0]);
            return sequence;
        }

        public override object Clone()
        {
            SNP result = new SNP(Representation);
            TransferDataToCopy(result);
            return result;
        }
    }
}
