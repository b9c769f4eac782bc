using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// Interface implemented by all classes that wants to add functionality to the module system.
    /// </summary>
    public interface IAnalysisMethod
    {
        /// <summary>
        /// Starts the main functionality in the Analysis Method.
        /// </summary>
        /// <param name="inData">Pyrogram run data</param>
        /// <param name="parameters">Analysis parameters</param>
        /// <param name="analysisMethodResult">Optional Analysis method result object. 
        /// If this parameter is included, all Analysis results will be written into
        /// this object.</param>
        /// <returns>The Analysis Method Result for this Analysis Method</returns>
        IAnalysisMethodResult Run(IAnalysisMethodInData inData,
                                        IAnalysisMethodParameters parameters,
                                        IAnalysisMethodResult analysisMethodResult);
        
        /// <summary>
        /// Returns the version of the module.
        /// <para>
        /// The version of the analysis method implemeting the interface
        /// IAnalysisMethod must be the same as the version for the object
        /// returned by the Run method of the analysis method.
        /// </para>
        /// </summary>
        System.Version Version { get; }
    }
}
