using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation
{
    /// <summary>
    /// Base of the steps that calculate the alleles of the polymorphisms (frequencies, genotypes)
    /// from the measured signal and the compensated alternatives of their regions.
    /// </summary>
    public class PolymorphismCalculationAnalysis : BaseAnalysisStep
    {
        public PolymorphismCalculationAnalysis()
        {
        }

        /// <summary>
        /// Sums the signal values whose signal to noise reaches PolymorphismSignalToNoiseLimit;
        /// a value below it is taken as no peak.
        /// </summary>
        public static void GetSignalToNoiseAdjustedSignalValues(Histogram signalValues, Histogram signalToNoiseValues,
            PolymorphismCalculationParameters parameters, out double snAdjustedPeakSum)
        {
            snAdjustedPeakSum = 0;
            for (int i = 0; i < signalValues.Length; i++)
            {
                if (signalToNoiseValues[i] >= parameters.PolymorphismSignalToNoiseLimit)
                    snAdjustedPeakSum += signalValues[i];
            }
        }

        /// <summary>
        /// Returns copies of the alternatives, each scaled to the mean peak sum of them all, so
        /// that they differ in their pattern only. The alleles of a variable sum region differ in
        /// length, and so in their peak sums: its alternatives are copied as they are.
        /// </summary>
        public static TheoreticalAlternative[] GetCompensatedAndNormalizedTheoreticalAlternatives(TheoreticalAlternative[] theoreticalAlternatives)
        {
            TheoreticalAlternative[] normalized = new TheoreticalAlternative[theoreticalAlternatives.Length];
            bool constantSum = Array.TrueForAll(theoreticalAlternatives,
                a => a.AlleleSequence.Length == theoreticalAlternatives[0].AlleleSequence.Length);
            double meanPeakSum = 0;
            foreach (TheoreticalAlternative alternative in theoreticalAlternatives)
                meanPeakSum += alternative.GetPeakSum() / theoreticalAlternatives.Length;
            for (int a = 0; a < normalized.Length; a++)
            {
                normalized[a] = (TheoreticalAlternative)theoreticalAlternatives[a].Clone();
                double factor = constantSum ? meanPeakSum / normalized[a].GetPeakSum() : 1;
                for (int i = 0; i < normalized[a].Length; i++)
                    normalized[a].SetIntensity(i, normalized[a][i] * factor);
            }
            return normalized;
        }

        /// <summary>
        /// Folds each alternative's scale factors (the signal of one base at each position) into
        /// its heights, in place, which then read as signal; the factors become 1.
        /// </summary>
        protected static void GetCompensatedAndScaledTheoreticalAlternatives(TheoreticalAlternative[] theoreticalAlternatives)
        {
            foreach (TheoreticalAlternative alternative in theoreticalAlternatives)
            {
                for (int i = 0; i < alternative.Length; i++)
                {
                    alternative.SetIntensity(i, alternative[i] * alternative.GetScaleFactor(i));
                    alternative.SetScaleFactor(i, 1.0);
                }
            }
        }

        /// <summary>
        /// Returns for each position whether the two alternatives give the same height; empty
        /// when either is missing.
        /// </summary>
        public static List<bool> GetConstantPeaks(TheoreticalAlternative first, TheoreticalAlternative second)
        {
            List<bool> constantPeaks = new List<bool>();
            if (first == null || second == null)
                return constantPeaks;
            for (int i = 0; i < first.Length; i++)
                constantPeaks.Add(i < second.Length && first[i] == second[i]);
            return constantPeaks;
        }

        /// <summary>
        /// Gives a polymorphism its analysis result.
        /// </summary>
        protected static void SetResult(Polymorphism polymorphism, PolymorphismAnalysisResult result)
        {
            polymorphism.AnalysisResult = result;
        }
    }
}
