using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
    /// <summary>
    /// The quality checks of one variable position that the assays (AQ, GT, CpG) share. Each
    /// check grades a value against a pair of limits (Value1 uncertain, Value2 failed) and adds
    /// the grade and a warning to the polymorphism's analysis quality. Heights are compared in
    /// bases: a measured signal is divided by the scale factor of its dispensation, the signal
    /// of one incorporated base there.
    /// </summary>
    public class VariablePositionCalculateQualityAnalysis : CalculateQuality.CalculateQualityAnalysis
    {
        public VariablePositionCalculateQualityAnalysis()
        {
        }

        /// <summary>
        /// Returns for each dispensation whether a constant peak is off: its measured height lies
        /// outside the expected one (compensated, in bases) by more than the peak error tolerance
        /// of its multiplicity, below or above.
        /// </summary>
        protected static bool[] GetMissingPeakPositions(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters)
        {
            TheoreticalHistogram histogram = inData.AnalyzedTheoreticalHistogram;
            bool[] missing = new bool[histogram.Length];
            for (int n = 0; n < histogram.Length && n < inData.SignalValues.Length; n++)
            {
                SequenceDispensation dispensation = histogram[n];
                if (!dispensation.IsConstantPeak())
                    continue;
                double deviation = inData.SignalValues[n] / dispensation.GetScaleFactor() - dispensation.GetCompensatedIntensity();
                missing[n] = deviation < -parameters.GetLowerPeakErrorTolerance(dispensation.GetIdealIntensity())
                    || deviation > parameters.GetHigherPeakErrorTolerance(dispensation.GetIdealIntensity());
            }
            return missing;
        }

        /// <summary>
        /// Relative light units: the signal of one base in the region against RluCutoffLimits.
        /// </summary>
        protected static void CalculateRLUQuality(Polymorphism polymorphism, OutOfPhaseRegion region, VariablePositionCalculateQualityParameters parameters)
        {
            AddWarningAtPosition(polymorphism.AnalysisResult.Quality, MeanScaleFactor(region, false), parameters.RluCutoffLimits,
                AnalysisWarningMessages.UncertainRlu, AnalysisWarningMessages.FailedRlu, WarningSeverity.Warning,
                WarningType.WarningFactor, false, false, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// The mean width of the quality peaks against MeanPeakWidthLimits.
        /// </summary>
        protected static void CalculateWidePeaksQuality(Polymorphism polymorphism, Histogram peakWidths, bool[] qualityPeaks, VariablePositionCalculateQualityParameters parameters)
        {
            double sum = 0;
            int count = 0;
            for (int n = 0; n < qualityPeaks.Length && n < peakWidths.Length; n++)
            {
                if (qualityPeaks[n])
                {
                    sum += peakWidths[n];
                    count++;
                }
            }
            if (count > 0)
                AddWarningAtPosition(polymorphism.AnalysisResult.Quality, sum / count, parameters.MeanPeakWidthLimits,
                    AnalysisWarningMessages.UncertainWidePeaks, AnalysisWarningMessages.FailedWidePeaks, WarningSeverity.Warning,
                    WarningType.WarningFactor, true, parameters.IgnoreWidePeaks, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// The drift of the baseline per dispensation up to the end of the region, in bases,
        /// against OverallBaselineDriftLimits.
        /// </summary>
        protected static void CalculateOverallBaseLineDriftQualityForVarPos(VariablePositionCalculateQualityInData inData, Polymorphism polymorphism,
            OutOfPhaseRegion region, VariablePositionCalculateQualityParameters parameters)
        {
            int end = Math.Min(region.GetDispensationStartPosition() + region.Length, inData.BaselineDriftValues.Length);
            if (end == 0)
                return;
            double drift = inData.BaselineDriftValues.GetRange(0, end).GetPeakSum() / end;
            AddWarningAtPosition(polymorphism.AnalysisResult.Quality, Math.Abs(drift) / inData.ComputeScaleAndDropOffResult.ScaleFactor,
                parameters.OverallBaselineDriftLimits, AnalysisWarningMessages.UncertainBaselineDrift, AnalysisWarningMessages.FailedBaselineDrift,
                WarningSeverity.Warning, WarningType.WarningFactor, true, false, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// A substrate peak that stands out of the noise (its signal to noise reaches
        /// SubstratePeakSNLimit) is graded in bases against SubstratePeaksLimits: a high signal
        /// before sequencing.
        /// </summary>
        protected static void CalculateInitialSubstratePeakHeightForVarPos(VariablePositionCalculateQualityInData inData,
            VariablePositionCalculateQualityParameters parameters, Polymorphism polymorphism)
        {
            if (inData.ReagentPeakSignalToNoise >= parameters.SubstratePeakSNLimit)
                AddWarningAtPosition(polymorphism.AnalysisResult.Quality, inData.ReagentPeakHeight / inData.ComputeScaleAndDropOffResult.ScaleFactor,
                    parameters.SubstratePeaksLimits, AnalysisWarningMessages.UncertainSubstratePeak, AnalysisWarningMessages.FailedSubstratePeak,
                    WarningSeverity.Warning, WarningType.WarningFactor, true, parameters.IgnoreHighPreSequencingSignal, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// The number of reference (scale) peaks against NrOfReferencePeaksLimits, and how well
        /// they fit the scale (the residuals of the fit) against ReferencePeakPatternLimits.
        /// </summary>
        protected static void CalculateReferencePeaksQuality(VariablePositionCalculateQualityInData inData,
            VariablePositionCalculateQualityParameters parameters, Polymorphism polymorphism)
        {
            int count = 0;
            foreach (bool scalePeak in inData.ScalePeaks)
                count += scalePeak ? 1 : 0;
            AnalysisQuality quality = polymorphism.AnalysisResult.Quality;
            AddWarningAtPosition(quality, count, parameters.NrOfReferencePeaksLimits, AnalysisWarningMessages.UncertainReferencePeaks,
                AnalysisWarningMessages.FailedReferencePeaks, WarningSeverity.Warning, WarningType.WarningFactor, false, false,
                parameters.SaveIgnoredWarnings);
            AddWarningAtPosition(quality, inData.ComputeScaleAndDropOffResult.MeasuredFitResiduals, parameters.ReferencePeakPatternLimits,
                AnalysisWarningMessages.UncertainReferencePeakPattern, AnalysisWarningMessages.FailedReferencePeakPattern,
                WarningSeverity.Warning, WarningType.PatternError, true, false, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// The part of the region's quality window (its quality peaks: MinimumNumberOfPeaksInWindow
        /// before it, NrOfIncludedQualityPeaksAfterVariableRegion after it) whose peaks are off,
        /// against MissingPeaksInCycleLimits. Once a window is bad the sequencing stays so: the
        /// position gets the worse of its window's quality and the one carried from the position
        /// before, which both outs give on.
        /// </summary>
        protected static void CalculateQualityWindowQuality(VariablePositionCalculateQualityInData inData, Polymorphism polymorphism,
            OutOfPhaseRegion region, bool[] missingPeaks, Quality carriedQuality, VariablePositionCalculateQualityParameters parameters,
            out Quality nextQuality, out Quality qualityWindowQuality)
        {
            List<int> window = new List<int>();
            for (int n = region.GetDispensationStartPosition() - 1; n >= 0 && window.Count < parameters.MinimumNumberOfPeaksInWindow; n--)
            {
                if (n < inData.QualityPeaks.Length && inData.QualityPeaks[n])
                    window.Add(n);
            }
            int before = window.Count;
            for (int n = region.GetDispensationStartPosition() + region.Length;
                n < inData.QualityPeaks.Length && window.Count - before < parameters.NrOfIncludedQualityPeaksAfterVariableRegion; n++)
            {
                if (inData.QualityPeaks[n])
                    window.Add(n);
            }
            Quality quality = Quality.Passed;
            if (window.Count > 0)
            {
                int off = 0;
                foreach (int n in window)
                    off += missingPeaks[n] ? 1 : 0;
                quality = AddWarningAtPosition(polymorphism.AnalysisResult.Quality, (double)off / window.Count,
                    parameters.MissingPeaksInCycleLimits, AnalysisWarningMessages.UncertainQualityWindow,
                    AnalysisWarningMessages.FailedQualityWindow, WarningSeverity.Warning, WarningType.WarningFactor, true, false,
                    parameters.SaveIgnoredWarnings);
            }
            polymorphism.AnalysisResult.Quality.AddQuality(carriedQuality);
            nextQuality = Worse(carriedQuality, quality);
            qualityWindowQuality = nextQuality;
        }

        /// <summary>
        /// The dispensations between the previous variable region (or the start) and this one:
        /// the part of them with an unexpected peak (a mismatch) or a peak off, against
        /// DispensationErrorLimits; a dispensation error before the position.
        /// </summary>
        protected static void CalculatePreceedingPeaksQuality(VariablePositionCalculateQualityInData inData, Polymorphism polymorphism,
            OutOfPhaseRegion region, int[] mismatchPositions, bool[] missingPeaks, VariablePositionCalculateQualityParameters parameters)
        {
            int start = 0;
            foreach (SequenceRegion other in inData.AnalyzedTheoreticalHistogram.Regions)
            {
                if (other == region)
                    break;
                if (!(other is InPhaseRegion))
                    start = other.GetDispensationStartPosition() + other.Length;
            }
            int end = region.GetDispensationStartPosition();
            if (end <= start)
                return;
            int errors = 0;
            for (int n = start; n < end; n++)
                errors += missingPeaks[n] || Array.IndexOf(mismatchPositions, n) >= 0 ? 1 : 0;
            AddWarningAtPosition(polymorphism.AnalysisResult.Quality, (double)errors / (end - start), parameters.DispensationErrorLimits,
                AnalysisWarningMessages.UncertainPrecedingPeaks, AnalysisWarningMessages.FailedPrecedingPeaks, WarningSeverity.Warning,
                WarningType.WarningFactor, true, parameters.IgnorePossibleDispensationErrors, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// Warns of an InDel that can read as a homopolymer longer than InDelHomopolymerWarningLimit.
        /// </summary>
        protected static void CalculateInDelHomopolymerWarning(VariablePositionCalculateQualityInData inData,
            VariablePositionCalculateQualityParameters parameters, Polymorphism polymorphism)
        {
            InDel inDel = polymorphism as InDel;
            if (inDel != null && !new InDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit).Validate(inDel))
                polymorphism.AnalysisResult.Quality.AddWarning(new Warning(
                    string.Format(AnalysisWarningMessages.HomopolymerInInDel, parameters.InDelHomopolymerWarningLimit),
                    WarningType.WarningFactor, WarningSeverity.Warning));
        }

        /// <summary>
        /// The signal of one base at the variable dispensations of the region, relative to the
        /// real peak level, against PolymorphismSignalToNoiseLimits; quality gets the worse grade.
        /// </summary>
        protected static void CalculateSignalToNoiseQuality(SNP snp, OutOfPhaseRegion region, double realPeakLevel, ref Quality quality,
            VariablePositionCalculateQualityParameters parameters)
        {
            Quality signalToNoise = AddWarningAtPosition(snp.AnalysisResult.Quality, MeanScaleFactor(region, true) / realPeakLevel,
                parameters.PolymorphismSignalToNoiseLimits, AnalysisWarningMessages.UncertainSignalToNoise,
                AnalysisWarningMessages.FailedSignalToNoise, WarningSeverity.Warning, WarningType.SignalToNoise, false,
                parameters.IgnoreLowSignalToNoiseRatio, parameters.SaveIgnoredWarnings);
            quality = Worse(quality, signalToNoise);
        }

        /// <summary>
        /// How well the scale the polymorphism's result was fitted with agrees with the template's
        /// scale in the region (the smaller over the larger, 1 when equal), against the stringency
        /// adapted normalization limits, lower being worse.
        /// </summary>
        protected static Quality CalculateNormalizationQuality(SNP snp, OutOfPhaseRegion region, VariablePositionCalculateQualityParameters parameters)
        {
            double ratio = snp.AnalysisResult.ScaleFactor / MeanScaleFactor(region, false);
            return AddWarningAtPosition(snp.AnalysisResult.Quality, Math.Min(ratio, 1 / ratio), parameters.GetStringencyAdaptedNormalizationLimits(),
                AnalysisWarningMessages.UncertainNormalization, AnalysisWarningMessages.FailedNormalization, WarningSeverity.Warning,
                WarningType.PatternError, false, false, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// The highest signal, in bases, at a dispensation of the region where no base is expected
        /// against PolymorphismSpfLimits; quality gets the worse grade.
        /// </summary>
        protected static void CalculateVarPosPolymorphismSpf(Polymorphism polymorphism, OutOfPhaseRegion region, Histogram signalValues,
            ref Quality quality, VariablePositionCalculateQualityParameters parameters)
        {
            double highest = 0;
            for (int i = 0; i < region.Length; i++)
            {
                int n = region.GetDispensationStartPosition() + i;
                if (n < signalValues.Length && region[i].IsConstantPeak() && region[i].GetIdealIntensity() == 0)
                    highest = Math.Max(highest, signalValues[n] / region[i].GetScaleFactor());
            }
            quality = Worse(quality, AddWarningAtPosition(polymorphism.AnalysisResult.Quality, highest, parameters.PolymorphismSpfLimits,
                AnalysisWarningMessages.UncertainSpf, AnalysisWarningMessages.FailedSpf, WarningSeverity.Warning,
                WarningType.WarningFactor, true, false, parameters.SaveIgnoredWarnings));
        }

        /// <summary>
        /// Grades value against limits (see GetQuality) and, when it is not Passed, adds the grade
        /// and the uncertain or failed message as a warning. An ignored check adds nothing, but its
        /// warning when ignored warnings are saved, and gives Passed.
        /// </summary>
        protected static Quality AddWarningAtPosition(AnalysisQuality quality, double value, ValuePair<double, double> limits,
            string uncertainMessage, string failedMessage, WarningSeverity severity, WarningType type, bool higherIsWorse,
            bool ignore, bool saveIgnoredWarnings)
        {
            Quality grade = GetQuality(value, limits.Value1, limits.Value2, higherIsWorse);
            if (grade == Quality.Passed)
                return grade;
            if (!ignore || saveIgnoredWarnings)
                quality.AddWarning(new Warning(grade == Quality.Failed ? failedMessage : uncertainMessage, type, severity));
            if (ignore)
                return Quality.Passed;
            quality.AddQuality(grade);
            return grade;
        }

        /// <summary>
        /// The mean scale factor of the region's dispensations (its variable ones only, or all).
        /// </summary>
        private static double MeanScaleFactor(SequenceRegion region, bool variableOnly)
        {
            double sum = 0;
            int count = 0;
            for (int i = 0; i < region.Length; i++)
            {
                if (!variableOnly || !region[i].IsConstantPeak())
                {
                    sum += region[i].GetScaleFactor();
                    count++;
                }
            }
            return sum / count;
        }

        private static Quality Worse(Quality first, Quality second)
        {
            AnalysisQuality worse = new AnalysisQuality(first);
            worse.AddQuality(second);
            return worse.Quality;
        }
    }
}
