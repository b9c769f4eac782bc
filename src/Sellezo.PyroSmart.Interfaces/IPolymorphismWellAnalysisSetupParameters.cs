/*
 * Declares what a polymorphism analysis adds to the shared parameters: five settable
 * per-dispensation arrays, signal-to-noise limits, how many checked or failed polymorphisms each
 * quality allows, a stringency level, and a per-polymorphism switch for which polymorphisms are
 * analysed.
 */
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// Parameters of a polymorphism analysis: the per-dispensation arrays follow the dispensation
    /// order, the limits decide the qualities.
    /// </summary>
    public interface IPolymorphismWellAnalysisSetupParameters : IWellAnalysisSetupParameters
    {
        bool[] NormalizationPeaks { get; set; }
        decimal[] NonSpecificSignalSubtraction { get; set; }
        bool[] BlankFail { get; set; }
        bool[] BlankCheck { get; set; }
        bool[] QualityPeak { get; set; }

        decimal SignalToNoise_TemplateLimit { get; set; }
        decimal SignalToNoise_PolymorphismCheckLimit { get; set; }
        decimal SignalToNoise_PolymorphismFailedLimit { get; set; }
        int MaximalNrCheckedOrFailedForPassedQuality { get; set; }
        int MaximalNrFailedForCheckedQuality { get; set; }
        /// <summary>
        /// AnalysisUtils.ToStringencyValue converts this level and throws for Custom, so any caller
        /// converting it must handle that case.
        /// </summary>
        StringencyLevel StringencyLevel { get; set; }

        void SetAnalyzePolymorphism(int polymorphismNr, bool analyze);
        bool GetAnalyzePolymorphism(int polymorphismNr);
        int[] GetAnalyzePolymorphisms();
    }
}
