/*
 * Three static tables map three-letter codes to integers from 0 to 5; they share most codes but
 * differ in which codes they hold and in some values.
 */
using System.Collections.Generic;

namespace DataExporter
{
    class StateMaps
    {
        /// <summary>
        /// Holds sixteen codes; here TCT gives 4 and TCD gives 3.
        /// </summary>
        internal static Dictionary<string, int> s_core = new Dictionary<string, int>() {
{"LOT",      5},
{"NYT",      5},
{"LOP",      5},
{"NYD",      5},
{"TCT",      4},
{"TCD",      3},
{"PYM",      3},
{"FIM",      3},
{"AET",      3},
{"AED",      2},
{"PAD",      2},
{"SRT",      2},
{"SRD",      1},
{"SCT",      1},
{"SCD",      0},
{"NOR",      0}
            
        };
        /// <summary>
        /// Lacks TCT and TCD, and PYM gives 4 instead of 3.
        /// </summary>
        internal static Dictionary<string, int> s_cpg = new Dictionary<string, int>() {
{"LOT",      5},
{"NYT",      5},
{"LOP",      5},
{"NYD",      5},
{"PYM",      4},
{"FIM",      3},
{"AET",      3},
{"AED",      2},
{"PAD",      2},
{"SRT",      2},
{"SRD",      1},
{"SCT",      1},
{"SCD",      0},
{"NOR",      0}
        
        };
        /// <summary>
        /// Lacks SRT, SCT and SCD, so indexing those throws KeyNotFoundException; TCD gives 2, TCT
        /// 1 and PAD 0.
        /// </summary>
        internal static Dictionary<string, int> s_aq = new Dictionary<string, int>() {
{"LOT",      5},
{"NYT",      5},
{"LOP",      5},
{"NYD",      5},
{"PYM",      4},
{"FIM",      3},
{"AET",      3},
{"AED",      2},
{"TCD",      2},
{"TCT",      1},
{"PAD",      0},
{"SRD",      0},
{"NOR",      0}
        };
    }

}
