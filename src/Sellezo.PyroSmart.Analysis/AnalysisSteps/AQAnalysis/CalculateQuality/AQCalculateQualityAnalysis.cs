/*
 * Runs the AQ quality checks over a theoretical histogram whose polymorphisms already carry
 * analysis results, then returns that same histogram wrapped in a result. The checks change each
 * polymorphism's quality object in place. Mismatch positions and missing-peak flags are computed
 * once for the whole pyrogram and shared by every region, while the baseline drift quality passes
 * from one region to the next. Most checks come from the base quality classes; this file chooses
 * which of them run and in what order, and adds the pattern-deviation check.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    public class AQCalculateQualityAnalysis : VariablePositionCalculateQualityAnalysis
    {
        public AQCalculateQualityAnalysis()
            : base()
        {
        }

        /// <summary>
        /// The result is built from the histogram that CalculateAQQuality has just updated, so the
        /// quality step must run before the result is created.
        /// </summary>
        public static AQCalculateQualityResult Calculate(AQCalculateQualityInData inData, AQCalculateQualityParameters aqParameters)
        {
            CalculateAQQuality(inData, aqParameters);
            return new AQCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
        }

        private static void CalculateAQQuality(AQCalculateQualityInData inData, AQCalculateQualityParameters aqParameters)
        {
            int[] missMatchpositions;
            // Whole-pyrogram check; its mismatch positions are used later by the preceding-peaks
            // check in every region.
            CallCheckPyrogramQuality(inData, aqParameters, inData.RealPeaks, out missMatchpositions);

            // Computed once and passed to both the quality-window check and the preceding-peaks
            // check.
            bool[] qualityPeakPositions = GetMissingPeakPositions(inData, aqParameters);

            // Carried across regions: each quality-window check receives the value left by the
            // previous region and returns the next one, so the order of regions affects the
            // outcome.
            Quality overallBaseLineDriftQuality = Quality.MaxQuality;
            foreach (SequenceRegion region in inData.AnalyzedTheoreticalHistogram.Regions)
            {
                // Only out-of-phase regions are checked; all other region types are skipped.
                OutOfPhaseRegion oofRegion = region as OutOfPhaseRegion;
                if (oofRegion != null)
                {
                    Polymorphism poly = null;
                    int polyCounter = 0;
                    // Counts the polymorphisms among the region's subsequences and keeps the last
                    // one seen.
                    foreach (SubSequence seq in oofRegion.Sequence.SubSequences)
                    {
                        if (seq is Polymorphism)
                        {
                            poly = (Polymorphism)seq;
                            polyCounter++;
                        }
                    }

                    // Regions with zero polymorphisms or with several are skipped, so poly is
                    // non-null below. For example, a region made of constant, SNP, constant has a
                    // count of 1 and is checked, while a region with two SNPs is not.
                    if (polyCounter != 1)
                        continue;

                    // Skips polymorphisms that have no result or whose quality is NotAnalyzed,
                    // Good or NotEvaluated; only polymorphisms with any other quality go through
                    // the checks below.
                    if (poly.AnalysisResult == null
                        || poly.AnalysisResult.Quality.Quality == Quality.NotAnalyzed
                        || poly.AnalysisResult.Quality.Quality == Quality.Good
                        || poly.AnalysisResult.Quality.Quality == Quality.NotEvaluated)
                        continue;

                    // List.GetRange throws if the region's dispensation start plus its length runs
                    // past the end of the signal-to-noise list.
                    List<double> signalToNoises = inData.SignalToNoiseValues.GetRange(region.GetDispensationStartPosition(), region.Length);
                    // Added before the checks below, which then record their own outcomes in the
                    // same quality object.
                    poly.AnalysisResult.Quality.AddQuality(Quality.Passed);

                    // 4 Relative Peak Level
                    CalculateRLUQuality(poly, oofRegion, aqParameters);

                    // 9 Peak Width
                    CalculateWidePeaksQuality(poly, inData.PeakWidths, inData.QualityPeaks, aqParameters);

                    // 17 Baseline drift
                    CalculateOverallBaseLineDriftQualityForVarPos(inData, poly, oofRegion, aqParameters);

                    // IT PQA
                    CalculateInitialSubstratePeakHeightForVarPos(inData, aqParameters, poly);

                    // 26 Reference peaks (for AQ, do this before 27 HPA so that 26 Ref Peaks will overrule HPA warnings)
                    CalculateReferencePeaksQuality(inData, aqParameters, poly);

                    // 27 HPA
                    Quality nextOverallBaseLineDriftQuality;
                    Quality qualityWindowQuality;
                    CalculateQualityWindowQuality(inData, poly, oofRegion, qualityPeakPositions, overallBaseLineDriftQuality, aqParameters,
                        out nextOverallBaseLineDriftQuality, out qualityWindowQuality);
                    // Passes the updated baseline drift value on to the next region's
                    // quality-window check.
                    overallBaseLineDriftQuality = nextOverallBaseLineDriftQuality;

                    // 7 Preceding Peaks
                    CalculatePreceedingPeaksQuality(inData, poly, oofRegion, missMatchpositions,
                        qualityPeakPositions, aqParameters);

                    /// 25 InDel Homopolymer warning
                    CalculateInDelHomopolymerWarning(inData, aqParameters, poly);

                    /// 29 Signal/noise
                    if (poly is SNP)
                    {
                        Quality signalToNoiseQuality = Quality.MaxQuality;
                        // Only SNPs get the signal-to-noise check, starting from MaxQuality.
                        CalculateSignalToNoiseQuality(poly as SNP, oofRegion, inData.RealPeakLevel, ref signalToNoiseQuality, aqParameters);
                    }

                    // Screwed up pattern            
                    Quality patternQuality = CalculatePatternQuality(poly, aqParameters);

                    Quality normalization = Quality.MaxQuality;
                    if (poly is SNP)
                    {
                        // Normalization is checked only for SNPs; other polymorphisms keep
                        // MaxQuality here.
                        normalization = CalculateNormalizationQuality(poly as SNP, oofRegion, aqParameters);
                    }

                    // Takes whichever of the pattern and normalization qualities is greater in the
                    // Quality enum, and passes it by reference to the spatial field check.
                    Quality spfNeighborsQuality = (patternQuality > normalization) ? patternQuality : normalization;

                    // 11 Spatial Field Effects F-store and r-store
                    CalculateVarPosPolymorphismSpf(poly, oofRegion, inData.SignalValues, ref spfNeighborsQuality, aqParameters);
                }
            }

        }

        /// <summary>
        /// Returns the outcome of AddWarningAtPosition for the pattern deviation; a polymorphism
        /// whose result is not an AQAnalysisResult gets MaxQuality and no pattern warning.
        /// </summary>
        private static Quality CalculatePatternQuality(Polymorphism polyOfTheRegion, AQCalculateQualityParameters parameters)
        {
            if (polyOfTheRegion.AnalysisResult != null && polyOfTheRegion.AnalysisResult is AQAnalysisResult)
            {
                // Compares the pattern deviation with limits adapted to the current stringency;
                // the uncertain and failed messages are the two warning levels, reported as a
                // PatternError with Error severity.
                return
                   AddWarningAtPosition(
                        polyOfTheRegion.AnalysisResult.Quality,
                        ((AQAnalysisResult)polyOfTheRegion.AnalysisResult).FrequencyResult.PatternDeviation, 
                        parameters.GetStringencyAdaptedPatternLimits(),
                        AQWarningMessages.UncertainPatternQuality,
                        AQWarningMessages.FailedPatternQuality,
                        WarningSeverity.Error,
                        WarningType.PatternError,
                        true,
                        false,
                        parameters.SaveIgnoredWarnings);
            }
            else
            {
                return Quality.MaxQuality;
            }
        }
    }
}
