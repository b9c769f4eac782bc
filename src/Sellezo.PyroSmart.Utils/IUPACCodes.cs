using System;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>The nucleotide letters and the IUPAC ambiguity codes that stand for several of them.</summary>
    public static class IUPACCodes
    {
        /// <summary>The plain nucleotides.</summary>
        public const string NucleotideCodes = "ACGT";

        /// <summary>The ambiguity codes, in the order of <see cref="Slashed"/>.</summary>
        public const string IupacCodes = "RYSWKMBDHVN";

        private static readonly string[] Slashed =
            { "A/G", "C/T", "C/G", "A/T", "G/T", "A/C", "C/G/T", "A/G/T", "A/C/T", "A/C/G", "A/C/G/T" };

        /// <summary>The code of slash-separated nucleotides in any order: "G/A" gives 'R', "T" gives 'T'.</summary>
        public static char ToIUPAC(string slashedAlleles)
        {
            char[] bases = slashedAlleles.Replace("/", "").ToCharArray();
            Array.Sort(bases);
            if (bases.Length == 1 && NucleotideCodes.IndexOf(bases[0]) >= 0)
                return bases[0];
            int index = Array.IndexOf(Slashed, string.Join("/", Array.ConvertAll(bases, b => b.ToString())));
            if (index < 0)
                throw new ArgumentException("No IUPAC code for " + slashedAlleles);
            return IupacCodes[index];
        }

        /// <summary>The nucleotides a code stands for, slash-separated: 'R' gives "A/G", 'T' gives "T".</summary>
        public static string ToSlashed(char code)
        {
            if (NucleotideCodes.IndexOf(code) >= 0)
                return code.ToString();
            int index = IupacCodes.IndexOf(code);
            if (index < 0)
                throw new ArgumentException("Not an IUPAC code: " + code);
            return Slashed[index];
        }
    }
}
