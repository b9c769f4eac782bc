namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Defines methods and properties for a class that is related to an analysis result.
    /// </summary>
    public interface IAnalysisResult
    {
        /// <summary>
        /// Gets the quality of the analysis.
        /// </summary>
        AnalysisQuality Quality {get;}
    }
}
