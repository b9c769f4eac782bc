using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface implemented by classes which can deliver information about peak 
    /// properties like widths, areas etc.
    /// </summary>
    public interface IPeakPropertiesProvider : ISignalValuesProvider
    {
        /// <summary>
        /// Returns the histogram containing peak areas.
        /// </summary>
        Histogram PeakAreas {get;} 
        
        /// <summary>
        /// Returns the histogram containing peak widths.
        /// </summary>
        Histogram PeakWidths {get;}
        
        /// <summary>
        /// Returns a value used for determining the peak level
        /// </summary>
        double RealPeakLevel { get; }
        
        /// <summary>
        /// Return Noise values.
        /// </summary>
        Histogram SignalToNoiseValues {get; }
        
        /// <summary>
        /// Returns the histogram containing the unmodified peak values.
        /// </summary>
        Histogram UnModifiedSignalValues {get;}
        
        /// <summary>
        /// Returns the real peaks.
        /// </summary>
        int[] RealPeaks {get;}
        
        /// <summary>
        /// Returns the real peaks.
        /// </summary>
        int[] RealPeaksInclES { get; }
        
        /// <summary>
        /// Returns the histogram containing the unmodified peak values including
        /// shoulders.
        /// </summary>
        Histogram UnModifiedSignalValuesInclES { get; }

        /// <summary>
        /// Returns signal to noise with shoulders considered to be peaks.
        /// </summary>
        Histogram SignalToNoiseValuesInclES { get; }
        
        /// <summary>
        /// Returns the histogram containing areas including shoulders.
        /// </summary>
        Histogram PeakAreasInclES { get; }
        
        /// <summary>
        /// Returns the histogram containing widths including shoulders.
        /// </summary>
        Histogram PeakWidthsInclES { get; }

        /// <summary>
        /// Returns the height of the reagent peak
        /// </summary>
        double ReagentPeakHeight { get; }
        
        /// <summary>
        /// Returns the signal to noise value for the reagent peak
        /// </summary>
        double ReagentPeakSignalToNoise { get; }
        
        /// <summary>
        /// Returns the width of the reagent peak
        /// </summary>
        double ReagentPeakWidth { get; }
        
        /// <summary>
        /// Returns the area of the reagent peak
        /// </summary>
        double ReagentPeakArea { get; }
    }
}
