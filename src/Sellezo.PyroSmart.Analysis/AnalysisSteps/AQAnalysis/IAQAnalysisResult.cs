namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Provides an interface for accesing sequence analysis result data of an AQ analysis
    /// </summary>
    public interface IAQAnalysisResult : Structures.IAnalysisResult
    {
        /// <summary>
        /// Retrieves the frequency result of the polymorphism.
        /// </summary>
        FrequencyResult FrequencyResult { get; }
        /// <summary>
        /// Retrieves the scale factor aligning the data to the input sequence.
        /// </summary>
        double ScaleFactor { get; }
    }
}
