using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface implemented by classes which can deliver theoretical analysis
    /// data.
    /// </summary>
    public interface ITheoreticalDataProvider
    {
        /// <summary>
        /// Returns the sequence to analyze.
        /// </summary>
        string SequenceToAnalyze {get;}
    }
}
