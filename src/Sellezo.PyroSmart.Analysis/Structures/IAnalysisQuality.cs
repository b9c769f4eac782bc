using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
#pragma warning disable 1591
namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Interface that provides the functionality necessary for a class to carry
    /// a quality value and a string array list of warnings. 
    /// <para>
    /// The quality can be accessed via the Quality property. The allowed warnings 
    /// are handled via the set of AddWarning and AddAllWarnings. The sequencing
    /// quality for this class can be modified via the AddQuality method.
    /// </para>
    /// <para>
    /// - If a quality of Failed is added to a result that hold a quality of 
    ///   Passed it because the quality becomes Failed.
    /// </para>
    /// <para>
    /// - If a quality of Passed is added to a result that holds the quality Failed
    ///   it has no bearing on the quality, the quality will still be Failed.
    /// </para>
    /// </summary>
    public interface IAnalysisQuality
    {
        /// <summary>
        /// Adds a quality value to the current analysis result quality value.
        /// </summary>
        /// <param name="quality">The quality to add</param>
        void AddQuality(Quality quality);
        
        /// <summary>
        /// Adds a warning to the quality warning set.
        /// </summary>
        /// <param name="warning">The warning to add</param>
        void AddWarning(Warning warning);
        
        /// <summary>
        /// Adds all warnings added to a warning list to the quality object
        /// after first clearing existing warnings.
        /// </summary>
        /// <param name="warnings">List of warninga to add</param>
        void AddWarnings(List<Warning> warnings);
        
        /// <summary>
        /// Gets the current sequencing quality
        /// </summary>
        Quality Quality { get; }

        /// <summary>
        /// Returns the warning list. The return value may be empty or null.
        /// </summary>
        List<Warning> Warnings { get; }   
    }
}
#pragma warning restore 1591
