using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// Defines that a class is used to show analysis results.
    /// </summary>
    public interface IAnalysisMethodResult
    {
        /// <summary>
        /// Gets the analysis method version
        /// </summary>
         System.Version AnalysisMethodVersion {get; set;}
        
        /// <summary>
        /// Gets/sets analysis method name
        /// </summary>
        string AnalysisMethodName { get; set; }
    }
}
