using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// Defines that a class is used to show analysis results.
    /// </summary>
    public interface IPyrogramCharacterisationMethodResult: IAnalysisMethodResult
    {
        /// <summary>
        /// Gets the final signal values
        /// </summary>
        double[] SignalValues { get; }
        
        /// <summary>
        /// Gets the peak areas
        /// </summary>
        double[] PeakAreas { get; }
        
        /// <summary>
        /// Gets the peak widths
        /// </summary>
        double[] PeakWidths { get; }
        
        /// <summary>
        /// Gets the signal to noise
        /// </summary>
        double[] SignalToNoise { get; }
        
        /// <summary>
        /// Gets the baseline offset
        /// </summary>
        double[] BaselineOffset { get; }
        
        /// <summary>
        /// Gets the noise value for reagent peaks
        /// </summary>
        double ESNoise { get; }

        /// <summary>
        /// Returns the height of the reagent peak
        /// </summary>
        double ReagentPeakHeight { get; }
        
        /// <summary>
        /// Returns the width of the reagent peak
        /// </summary>
        double ReagentPeakWidth { get; }
        
        /// <summary>
        /// Returns the area of the reagent peak
        /// </summary>
        double ReagentPeakArea { get; }
        
        /// <summary>
        /// Returns the signal to noise value for the reagent peak
        /// </summary>
        double ReagentPeakSignalToNoise { get; }
    }
}
