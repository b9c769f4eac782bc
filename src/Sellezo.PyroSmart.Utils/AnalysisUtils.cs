using System;
using System.Text;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Conversions between dispensation orders, base calls and qualities of a sequence analysis.</summary>
    public static class AnalysisUtils
    {
        /// <summary>
        /// Returns how a deleted stretch of length bases reads in a genotype: one '-' per base, so
        /// 2 gives "--" (a deletion sorts after a base allele, "AT/--").
        /// </summary>
        public static string GetDeletionString(int length)
        {
            return new string('-', length);
        }

        /// <summary>
        /// Splits a well's dispensation order, which holds the reagent dispensations E and S: knownBases
        /// gets the nucleotide dispensations, one letter for each signal value of a pyrogram;
        /// dispensationOrder gets the whole order in upper case, as the instrument dispensed it.
        /// "ESgact" gives "GACT" and "ESGACT".
        /// </summary>
        public static void ConvertDispensationOrders(string dispOrder, out string knownBases, out string dispensationOrder)
        {
            dispensationOrder = dispOrder.ToUpperInvariant();
            StringBuilder nucleotides = new StringBuilder();
            foreach (char dispensation in dispensationOrder)
            {
                if (dispensation != 'E' && dispensation != 'S')
                    nucleotides.Append(dispensation);
            }
            knownBases = nucleotides.ToString();
        }

        /// <summary>
        /// Returns the dispensation that incorporated the base at basePos (0-based) of the base called
        /// sequence, the classification holding the number of bases of each dispensation; -1 for a
        /// position outside the sequence. Classification {1, 0, 2} ("AGG" for order "ACG") gives 2
        /// for base 1.
        /// </summary>
        public static int ConvertFromBaseIndexToDispensationIndex(int basePos, int[] classification, string basecalledSeq)
        {
            if (basePos < 0 || basePos >= basecalledSeq.Length)
                return -1;
            int bases = 0;
            for (int i = 0; i < classification.Length; i++)
            {
                bases += classification[i];
                if (bases > basePos)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The quality of the base at position window (1-based) of a read whose bases are good, then
        /// uncertain, then failed: Good when the good bases reach it, UNCERTAIN when the uncertain ones
        /// do, else FAILED (also when the read is shorter).
        /// </summary>
        public static Quality GetQualityAtPosition(int window, int good, int uncertain, int failed)
        {
            if (window <= good)
                return Quality.Good;
            if (window <= good + uncertain)
                return Quality.UNCERTAIN;
            return Quality.FAILED;
        }

        /// <summary>
        /// The stringency a stringency level stands for: Relaxed is Low, Standard Normal, Stringent
        /// High and Pririra OnlyPerfect. Custom stands for none and throws.
        /// </summary>
        public static StringencyValue ToStringencyValue(StringencyLevel level)
        {
            switch (level)
            {
                case StringencyLevel.Relaxed:
                    return StringencyValue.Low;
                case StringencyLevel.Standard:
                    return StringencyValue.Normal;
                case StringencyLevel.Stringent:
                    return StringencyValue.High;
                case StringencyLevel.Pririra:
                    return StringencyValue.OnlyPerfect;
                default:
                    throw new ArgumentException("The stringency level " + level + " stands for no stringency value");
            }
        }
    }
}
