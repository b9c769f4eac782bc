using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// Interface that should be implemented by a class that gives access to the
    /// parameters that control pyrogram characterization result analysis.
    /// </summary>
    public interface IPyrogramAnalysisParameters
    {
        /// <summary>
        /// Gets the number of measurements that should be integrated for signal
        /// values.
        /// </summary>
        int IntegrationInterval {get;}
        
        /// <summary>
        /// Gets the moment to stop the pyrogram analysis at.
        /// </summary>
        int StopMoment {get;}
        
        /// <summary>
        /// Gets the propactor noise value factor 1 used for controlling detection
        /// of peaks. Factor used on filtered intensities
        /// </summary>
        double MinNoiseFactorType1 { get; }
        
        /// <summary>
        /// Gets the propactor noise value factor 2 used for controlling detection
        /// of peaks. Factor used on unmodified intensities
        /// </summary>
        double MinNoiseFactorType2 { get; }
        
        /// <summary>
        /// Gets the propactor noise value factor used for controlling detection
        /// of peaks.
        /// </summary>
        double MinHeightFactor { get; }
    }
}
