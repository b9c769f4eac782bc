/*
 * Supplies the default settings for the variable-position quality step, on top of those inherited
 * from ICalculateQualityDefaultParameterProvider. VariablePositionCalculateQualityParameters reads
 * every member here once, in its constructor. All members are get-only, so a provider only hands
 * out values and the parameter object keeps them.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;


namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
    /// <summary>
    /// Add any extra parameters that you need in this analysis step 
    /// that is nog part of ICalculateQualityDefaultParameterProvider.
    /// </summary>
    public interface IVariablePositionCalculateQualityDefaultParameterProvider : CalculateQuality.ICalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// Points are (integer multiplicity, tolerance) pairs that the parameter object
        /// interpolates. Keys need to ascend, and the list must hold at least one point.
        /// </summary>
        List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves { get; }
        List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves { get; }        
        ValuePair<double, double> PolymorphismSignalToNoiseLimits { get; }        
        ValuePair<double, double> NormalizationDeviationLimits { get; }
        
        ValuePair<double, double> TemplateSNDeviationLimits { get; }
        ValuePair<double, double> PolymorphismSpfLimits { get; }                
        double SurroundingSpfInDelFactor { get; } //F:AnalysisSteps.PeakAndHighSpCalculation.PeakSurroundOffset,3.0        
        ValuePair<double, double> SurroundingSpfLimits { get; }                
        double SurroundingScoreInDelFactor { get; } //F:AnalysisSteps.PeakAndHighSpCalculation.PeakSurroundOffset,3.0        
        ValuePair<double, double> SurroundingScoreLimits { get; }
        
        ValuePair<double, double> NrOfReferencePeaksLimits { get; }
        ValuePair<double, double> ReferencePeakPatternLimits { get; }

        double NumberOfSpfPercentageForOverallWarning { get; }
        double NumberOfSpfForOverallWarning { get; }

        ValuePair<double, double> QNormLimits { get; }
        ValuePair<double, double> QDropOffLimits { get; }
        
        /// <summary>
        /// Expected to hold exactly three factors, indexed by the integer value of StringencyValue.
        /// Any other count leaves the normalization limits unscaled.
        /// </summary>
        List<double> NormalizationStringencyFactors { get; }
        StringencyValue NormalizationDeviationStringencyLevel { get; }

        int InDelHomopolymerWarningLimit { get; } //F:AnalysisSteps.DispensationOrderGeneration.InDelHomopolymerWarningLimit,3

        /// <summary>
        /// ICompensateTheoreticalHistogramDefaultParameterProvider declares a property with the
        /// same name and type, so a class implementing both can serve them with one member.
        /// </summary>
        double APeakReductionFactor  { get; } //F:AnalysisSteps.VariablePositionPolymorphismCalculation.APeakReductionFactor,16
        
        int NrOfIncludedQualityPeaksAfterVariableRegion { get; }
        int MinimumNumberOfPeaksInWindow { get; }
    } 
}
