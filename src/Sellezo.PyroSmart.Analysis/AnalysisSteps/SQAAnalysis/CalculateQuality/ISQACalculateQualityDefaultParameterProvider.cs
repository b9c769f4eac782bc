/*
 * Declares the read-only defaults that the SQA quality step adds to the general quality defaults.
 * These are switches that turn each kind of warning on or off, a switch for warning detection and
 * one for stringent homopolymer scoring, the minimum number of peaks, the quality window size, and
 * two pairs of sequence peak factor limit lists, one default pair and one adjusted pair.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    /// <summary>
    /// Read-only defaults of the SQA quality step, beside the general quality limits.
    /// </summary>
    public interface ISQACalculateQualityDefaultParameterProvider : ICalculateQualityDefaultParameterProvider
    {
        bool HomopolymerWarningOn { get; }
        bool WidePeaksWarningOn { get; }
        bool SpuriousPeaksWarningOn { get; }
        bool DispErrorWarningOn { get; }
        bool RPHWarningOn { get; }
        bool InitialBaselineWarningOn { get; }
        bool PeakHeightVarWarningOn { get; }
        bool SPFWarningOn { get; }
        bool SNWarningOn { get; }
        bool BackgroundWarningOn { get; }
        bool WarningDetectionOn { get; }
        bool StringentHomopolymerScoringOn { get; }
        int MinNoOfPeaksAllowed { get; }
        int QualityWindowSize { get; }
        List<double> DefaultUpperSFPLimits { get; }
        List<double> DefaultLowerSFPLimits { get; }
        List<double> AdjustedUpperSFPLimits { get; }
        List<double> AdjustedLowerSFPLimits { get; }
    }
}
