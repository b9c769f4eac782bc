using System;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Helpers shared by the analyses.</summary>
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
    }
}
