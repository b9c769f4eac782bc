using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    /// <summary>
    /// Interface that should be implemented by a class that gives access to the
    /// limits value that control when Check is shown for pyrogram
    /// characterization results.
    /// </summary>
    public interface IPyrogramWarningLimits
    {
        /// <summary>
        /// Signal to noise limit for the substrate pyrogram
        /// </summary>
        double SubstratePeakSNLimit { get; set; }
        
        /// <summary>
        /// Number of substrate peaks limits for the substrate pyrogram
        /// </summary>
        ValuePair<double, double> SubstratePeaksLimits { get; set; }
        
        /// <summary>
        /// Mean peak width limits
        /// </summary>
        ValuePair<double, double> MeanPeakWidthLimits { get; set; }
        
        /// <summary>
        /// Dispensation Error (propactor) limits for normalized signal values
        /// </summary>
        ValuePair<double, double> DispensationErrorLimits { get; set; }
        
        /// <summary>
        /// Missing peak in cycle limits
        /// </summary>
        ValuePair<double, double> MissingPeaksInCycleLimits { get; set; }
        
        /// <summary>
        /// Overall Drift Limits
        /// </summary>
        ValuePair<double, double> OverallBaselineDriftLimits { get; set; }
        
        /// <summary>
        /// Limits for the missing peaks in cycle detection value
        /// </summary>
        double MissingPeaksInCycleDetectionLimit { get; set; }
        
        /// <summary>
        /// Limits for the RLU cutoff value
        /// </summary>
        ValuePair<double, double> RluCutoffLimits { get; set; }
    }
}
