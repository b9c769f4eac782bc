/*
 * Maps four assay types to and from the short type texts in run files. Genotyping is stored as
 * "GT", not by its name, and every other type is stored as empty text.
 */
using System;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Converts between an assay type and the type text stored in run files.</summary>
    public static class AssayTypeConversion
    {
        public static AssayType ConvertToAssayType(string type)
        {
            switch (type)
            {
                case "SQA": return AssayType.SQA;
                case "AQ": return AssayType.AQ;
                case "CpG": return AssayType.CpG;
                case "GT": return AssayType.Genotyping;
                // Null and empty text both read as None. Any other text throws, and the match is
                // case-sensitive, so "sqa" throws too.
                case null:
                case "": return AssayType.None;
                default: throw new ArgumentException("Unknown assay type: " + type);
            }
        }

        public static string ConvertFromAssayType(AssayType type)
        {
            switch (type)
            {
                case AssayType.SQA: return "SQA";
                case AssayType.AQ: return "AQ";
                case AssayType.CpG: return "CpG";
                case AssayType.Genotyping: return "GT";
                // None and any unlisted type are written as empty text, which ConvertToAssayType
                // reads back as None.
                default: return "";
            }
        }
    }
}
