/*
 * Computes a quality for each variable position in a genotyping run and writes it into that
 * position's analysis result. Pyrogram-level checks run once first, producing preceding-peak data
 * and a map of missing positions that every position shares. Each analyzable polymorphism in each
 * out-of-phase region of the analyzed histogram then goes through a fixed series of base-class
 * checks. Genotype-specific checks on QDiff/QScore and on ambiguous genotypes follow, and their
 * combined quality feeds a final SPF check. A quality-window value is threaded from one position
 * to the next, so processing order matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    /// <summary>
    /// Adds genotype-specific checks to the variable-position quality checks; all of the work is
    /// done in static methods that mutate the polymorphism results they are given.
    /// </summary>
    public class GTCalculateQualityAnalysis : VariablePositionCalculateQualityAnalysis
    {
        public GTCalculateQualityAnalysis() : base() { }

        /// <summary>
        /// Calculates the quality of the genotyped variable positions.
        /// </summary>
        /// <param name="inData">The in data for the quality calculation.</param>
        /// <param name="parameters">Parameters to the method.</param>
        /// <returns>Results.</returns>
        public static GTCalculateQualityResult Calculate(GTCalculateQualityInData inData, GTCalculateQualityParameters parameters)
        {
            // Quality is written into the position results of inData's histogram before the result
            // object is built from that same histogram.
            CalculateGTQuality(inData, parameters);

            return new GTCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
        }

        private static void CalculateGTQuality(
            GTCalculateQualityInData inData,
            GTCalculateQualityParameters gtParameters)
        {
            // Filled by the pyrogram-level check, then read by the preceding-peaks check of every
            // position.
            int[] precPeaks;
            CalculateQualityAnalysis.CallCheckPyrogramQuality(
                (CalculateQualityInData)inData,
                (IPyrogramAnalysisParameters)gtParameters,
                inData.RealPeaks,
                out precPeaks);
            // Computed once for the whole run and shared by the quality-window and preceding-peaks
            // checks of every position.
            bool[] varPosInMissingPos = VariablePositionCalculateQualityAnalysis.GetMissingPeakPositions(
                (VariablePositionCalculateQualityInData)inData,
                (VariablePositionCalculateQualityParameters)gtParameters);
            // Carried across all positions and regions. Each quality-window call receives the
            // value left by the previous position, and its output replaces that value, so
            // reordering regions or positions can change results. It is NotSet for the first
            // analyzed position.
            Quality qualityForQualityWindow = Quality.NotSet;
            foreach (SequenceRegion sequenceRegion in inData.AnalyzedTheoreticalHistogram.Regions)
            {
                // Only out-of-phase regions hold variable positions to check; all other region
                // kinds are passed over.
                OutOfPhaseRegion varPosOutOfPhaseRegion = sequenceRegion as OutOfPhaseRegion;
                if (varPosOutOfPhaseRegion != null)
                {
                    // Polymorphisms are collected first, so the checks below run only over
                    // variable positions and in sub-sequence order.
                    List<Polymorphism> polymorphismList = new List<Polymorphism>();
                    foreach (SubSequence subSequence in varPosOutOfPhaseRegion.Sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                            polymorphismList.Add(subSequence as Polymorphism);
                    }
                    foreach (Polymorphism currentVariablePosition in polymorphismList)
                    {
                        Quality qualityAndQualityWindow;
                        Quality usedQualityForQualityWindowForVarPos;
                        // Positions with no result, or whose quality is UNDEFINED, NotAnalyzed or
                        // Deselected, get no checks and keep their existing quality.
                        if (currentVariablePosition.AnalysisResult != null && currentVariablePosition.AnalysisResult.Quality.Quality != Quality.UNDEFINED && currentVariablePosition.AnalysisResult.Quality.Quality != Quality.NotAnalyzed && currentVariablePosition.AnalysisResult.Quality.Quality != Quality.Deselected)
                        {
                            inData.SignalToNoiseValues.GetRange(sequenceRegion.GetDispensationStartPosition(), sequenceRegion.Length);
                            // Passed is added first as the baseline; every check that follows adds
                            // its own qualities and warnings to this same quality object.
                            currentVariablePosition.AnalysisResult.Quality.AddQuality(Quality.Passed);
                            VariablePositionCalculateQualityAnalysis.CalculateRLUQuality(
                                currentVariablePosition,
                                varPosOutOfPhaseRegion,
                                (VariablePositionCalculateQualityParameters)gtParameters);
                            VariablePositionCalculateQualityAnalysis.CalculateWidePeaksQuality(
                                currentVariablePosition,
                                inData.PeakWidths,
                                inData.QualityPeaks,
                                (VariablePositionCalculateQualityParameters)gtParameters);
                            VariablePositionCalculateQualityAnalysis.CalculateOverallBaseLineDriftQualityForVarPos(
                                (VariablePositionCalculateQualityInData)inData,
                                currentVariablePosition,
                                varPosOutOfPhaseRegion,
                                (VariablePositionCalculateQualityParameters)gtParameters);
                            VariablePositionCalculateQualityAnalysis.CalculateInitialSubstratePeakHeightForVarPos(
                                (VariablePositionCalculateQualityInData)inData,
                                (VariablePositionCalculateQualityParameters)gtParameters,
                                currentVariablePosition);
                            VariablePositionCalculateQualityAnalysis.CalculateReferencePeaksQuality(
                                (VariablePositionCalculateQualityInData)inData,
                                (VariablePositionCalculateQualityParameters)gtParameters,
                                currentVariablePosition);
                            VariablePositionCalculateQualityAnalysis.CalculateQualityWindowQuality(
                                (VariablePositionCalculateQualityInData)inData,
                                currentVariablePosition,
                                varPosOutOfPhaseRegion,
                                varPosInMissingPos,
                                qualityForQualityWindow,
                                (VariablePositionCalculateQualityParameters)gtParameters,
                                out usedQualityForQualityWindowForVarPos,
                                out qualityAndQualityWindow);
                            // Hands this position's quality-window outcome on to the next analyzed
                            // position.
                            qualityForQualityWindow = qualityAndQualityWindow;
                            VariablePositionCalculateQualityAnalysis.CalculatePreceedingPeaksQuality(
                                (VariablePositionCalculateQualityInData)inData,
                                currentVariablePosition,
                                varPosOutOfPhaseRegion,
                                precPeaks,
                                varPosInMissingPos,
                                (VariablePositionCalculateQualityParameters)gtParameters);
                            VariablePositionCalculateQualityAnalysis.CalculateInDelHomopolymerWarning(
                                (VariablePositionCalculateQualityInData)inData,
                                (VariablePositionCalculateQualityParameters)gtParameters,
                                currentVariablePosition);
                            // The signal-to-noise and normalization checks apply only to SNPs; for
                            // any other polymorphism, normalization stays Passed.
                            if (currentVariablePosition is SNP)
                            {
                                Quality signalToNoiseQuality = Quality.Passed;
                                VariablePositionCalculateQualityAnalysis.CalculateSignalToNoiseQuality(
                                    currentVariablePosition as SNP,
                                    varPosOutOfPhaseRegion,
                                    inData.RealPeakLevel,
                                    ref signalToNoiseQuality,
                                    (VariablePositionCalculateQualityParameters)gtParameters);
                            }
                            Quality normalizationQualityResult = Quality.Passed;
                            if (currentVariablePosition is SNP)
                            {
                                normalizationQualityResult = 
                                    VariablePositionCalculateQualityAnalysis.CalculateNormalizationQuality(
                                    currentVariablePosition as SNP,
                                    varPosOutOfPhaseRegion,
                                    (VariablePositionCalculateQualityParameters)gtParameters);
                            }
                            Quality hapMatchQuality = CalculateGenotypeQuality(
                                currentVariablePosition, gtParameters);
                            // Keeps whichever of the two qualities has the greater enum value, so
                            // folding in another sub-quality can only keep or raise the value.
                            Quality normalizationAndHapMatchQuality =
                                normalizationQualityResult > hapMatchQuality ?
                                normalizationQualityResult : hapMatchQuality;
                            Quality ambGenotypeQuality = CalculateAmbiguousGenotype(currentVariablePosition);
                            // Ambiguous-genotype quality is folded in the same way. The result is
                            // passed by ref into the SPF check, which receives it as its
                            // sub-quality.
                            Quality subQualityForSPFWarning =
                                ambGenotypeQuality > normalizationAndHapMatchQuality ?
                                ambGenotypeQuality : normalizationAndHapMatchQuality;
                            VariablePositionCalculateQualityAnalysis.CalculateVarPosPolymorphismSpf(
                                currentVariablePosition,
                                varPosOutOfPhaseRegion,
                                inData.SignalValues,
                                ref subQualityForSPFWarning,
                                (VariablePositionCalculateQualityParameters)gtParameters);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flags a position as Checked with a warning listing the alternatives whenever the
        /// genotype result carries any ambiguous-genotype list, even an empty one.
        /// </summary>
        private static Quality CalculateAmbiguousGenotype(Polymorphism polyOfTheRegion)
        {
            Quality ambGenotypeQuality = Quality.Passed;

            if (polyOfTheRegion.AnalysisResult != null)
            {
                GTAnalysisResult polymorphismAnalysisResult = polyOfTheRegion.AnalysisResult as GTAnalysisResult;
                // Only GT results are inspected. Any non-null ambiguity list triggers both the
                // warning and a Checked quality, on the position and in the returned value.
                if (polymorphismAnalysisResult != null && polymorphismAnalysisResult.GenotypeResult.AmbiguousGenotypes != null)
                {
                    polyOfTheRegion.AnalysisResult.Quality.AddWarning(
                              new Warning(
                                  GetAmbiguousGenotypeMessage(polymorphismAnalysisResult.GenotypeResult.AmbiguousGenotypes),
                                  WarningType.WarningFactor,
                                  WarningSeverity.Warning));

                    polyOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Checked);
                    ambGenotypeQuality = Quality.Checked;
                }
            }

            return ambGenotypeQuality;
        }

        /// <summary>
        /// Joins the alternatives as first, middle and last, then inserts that text into the
        /// resource pattern. For example, [AA, AG, GG] gives "AA, AG and GG", and [AA, AG] gives
        /// "AA and AG". With zero or one entry the inserted text is empty, and a null list throws.
        /// </summary>
        public static String GetAmbiguousGenotypeMessage(List<String> ambiguousGenotypes)
        {
            StringBuilder tempAmbList = new StringBuilder();
            if (ambiguousGenotypes.Count > 1)
            {
                tempAmbList.Append(ambiguousGenotypes[0]);
                for (int i = 1; i < ambiguousGenotypes.Count - 1; i++)
                {
                    tempAmbList.Append(", ");
                    tempAmbList.Append(ambiguousGenotypes[i]);
                }
                tempAmbList.Append(" and ");
                tempAmbList.Append(ambiguousGenotypes[ambiguousGenotypes.Count - 1]);
            }
            return String.Format(GTWarningMessages.AmbiguousGenotypePattern_Analysis, tempAmbList.ToString());
        }

        /// <summary>
        /// Returns Passed without touching the result when the position has no GT analysis result.
        /// Otherwise it delegates to the QDiff/QScore check, which also records quality and
        /// warnings on the result.
        /// </summary>
        public static Quality CalculateGenotypeQuality
            (Polymorphism polyOfTheRegion, GTCalculateQualityParameters parameters)
        {
            Quality genotypeQuality = Quality.Passed;

            if (polyOfTheRegion.AnalysisResult != null
                && polyOfTheRegion.AnalysisResult is GTAnalysisResult)
            {
                return CalculateGenotypingQuality(polyOfTheRegion.AnalysisResult, parameters);                
            }

            return genotypeQuality;
        }

        private static Quality CalculateGenotypingQuality(
            PolymorphismAnalysisResult analysisResult,
            GTCalculateQualityParameters parameters)
        {
            Quality genotypeQuality = Quality.Passed;

            if (analysisResult != null)
            {
                GTAnalysisResult gtAnalysisResult = analysisResult as GTAnalysisResult;
                if (gtAnalysisResult != null)
                {
                    // Both limit pairs come from the parameters adjusted for stringency; Value1
                    // and Value2 are passed to GetQuality as its two limits.
                    ValuePair<double, double> qDiffLimits = parameters.GetStringencyAdaptedQDiffLimits();
                    ValuePair<double, double> qScoreLimits = parameters.GetStringencyAdaptedQScoreLimits();
                    
                    // QDiff and QScore are graded with opposite values of GetQuality's final flag.
                    Quality ofQDiff = CalculateQualityAnalysis.GetQuality(
                        gtAnalysisResult.GenotypeResult.QDiff,
                        qDiffLimits.Value1,
                        qDiffLimits.Value2,
                        false);
                    Quality ofQScore = CalculateQualityAnalysis.GetQuality(
                        gtAnalysisResult.GenotypeResult.QScore,
                        qScoreLimits.Value1,
                        qScoreLimits.Value2,
                        true);

                    // Failed takes precedence over Checked. If either score fails, only the
                    // failed-genotyping warning is added. Checked, with its uncertain-genotyping
                    // warning, is used only when neither score fails. When both pass, nothing is
                    // added and Passed is returned.
                    if (ofQDiff == Quality.Failed ||
                        ofQScore == Quality.Failed)
                    {
                        genotypeQuality = Quality.Failed;

                        analysisResult.Quality.AddQuality(Quality.Failed);
                        analysisResult.Quality.AddWarning(
                            new Warning(
                                GTWarningMessages.FailedGenotyping,
                                WarningType.WarningFactor,
                                WarningSeverity.Warning));
                    }
                    else if (ofQDiff == Quality.Checked ||
                        ofQScore == Quality.Checked)
                    {
                        genotypeQuality = Quality.Checked;
                        
                        analysisResult.Quality.AddQuality(Quality.Checked);
                        analysisResult.Quality.AddWarning(
                            new Warning(
                                GTWarningMessages.UncertainGenotyping,
                                WarningType.WarningFactor,
                                WarningSeverity.Warning));
                    }


                }
            }

            return genotypeQuality;
        }
    }
}
