using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// Defines that a class is a Parameter holder class.
    /// </summary>
    public interface IAnalysisMethodParameters
    {
        /// <summary>
        /// Gets/sets the run name
        /// </summary>
        string RunName { get; set; }
        
        /// <summary>
        /// Gets the well that was used.
        /// </summary>
        int WellNr { get; set; }
    }
}
