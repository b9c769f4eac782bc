using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Allele frequencies through the compiled MATLAB libraries MatlabCalculateAlleleFrequences and
    /// MatlabCalculateInDelFrequences: in each out of phase region that holds one polymorphism,
    /// the mix of the region's alternatives (one per allele) that best explains the measured peaks
    /// of its dispensations. Every polymorphism of such a region gets an AQAnalysisResult.
    /// </summary>
    public class FrequencyCalculationAnalysis : PolymorphismCalculationAnalysis
    {
        /// <summary>
        /// Sets the results on the polymorphisms of the in data's (scaled) histogram, which the
        /// result then carries.
        /// </summary>
        public static FrequencyCalculationResult Calculate(FrequencyCalculationInData inData, FrequencyCalculationParameters parameters)
        {
            if (inData == null)
                throw new ArgumentNullException("inData");

            foreach (SequenceRegion region in inData.TheoreticalHistogram.Regions)
            {
                OutOfPhaseRegion oofRegion = region as OutOfPhaseRegion;
                if (oofRegion == null)
                    continue;
                List<SubSequence> polymorphisms = oofRegion.Sequence.SubSequences.FindAll(s => s is Polymorphism);
                // As in the quality step, only a region of one polymorphism is analyzed.
                if (polymorphisms.Count != 1)
                    continue;
                Polymorphism polymorphism = (Polymorphism)polymorphisms[0];
                if (!polymorphism.Analyze)
                    SetResult(polymorphism, NotAnalyzed(AQWarningMessages.DeselectedByUser));
                else
                    SetResult(polymorphism, CalculateFrequencies(oofRegion, polymorphism, inData, parameters));
            }
            return new FrequencyCalculationResult(inData.TheoreticalHistogram);
        }

        /// <summary>
        /// A constant sum region is fitted with its alternatives scaled to signal (the scale
        /// factors of its dispensations folded in), the scale of the mix left free; the
        /// polymorphism's scale factor is then its signal per base: the peaks that stand out of
        /// the noise over the compensated bases of the region. The alleles of a variable sum
        /// region differ in length, so it is fitted at the scale factors of its dispensations.
        /// </summary>
        private static AQAnalysisResult CalculateFrequencies(OutOfPhaseRegion region, Polymorphism polymorphism,
            FrequencyCalculationInData inData, FrequencyCalculationParameters parameters)
        {
            int start = region.GetDispensationStartPosition();
            Histogram signalValues = inData.SignalValues.GetRange(start, region.Length);
            double peakSum;
            GetSignalToNoiseAdjustedSignalValues(signalValues, inData.SignalToNoiseValues.GetRange(start, region.Length), parameters, out peakSum);
            if (peakSum <= 0)
                return NotAnalyzed(AQWarningMessages.InsufficientData);

            TheoreticalAlternative[] alternatives = Array.ConvertAll(region.TheoreticalAlternatives, a => (TheoreticalAlternative)a.Clone());
            double[] scaleFactors = new double[region.Length];
            double compensatedPeakSum = 0;
            for (int i = 0; i < region.Length; i++)
            {
                scaleFactors[i] = region[i].GetScaleFactor();
                compensatedPeakSum += region[i].GetCompensatedIntensity();
                foreach (TheoreticalAlternative alternative in alternatives)
                    alternative.SetScaleFactor(i, scaleFactors[i]);
            }
            bool constantSum = region is ConstantSumRegion;
            if (constantSum)
                GetCompensatedAndScaledTheoreticalAlternatives(alternatives);
            double[,] theoreticalAlternatives = new double[alternatives.Length, region.Length];
            for (int a = 0; a < alternatives.Length; a++)
            {
                for (int i = 0; i < region.Length; i++)
                    theoreticalAlternatives[a, i] = alternatives[a][i];
            }

            double deviation;
            double[] frequencies = constantSum
                ? CallMatlabAlleleFrequencyCalculator(theoreticalAlternatives, signalValues.GetIntensities(), out deviation)
                : CallMatlabInDelFrequencyCalculator(theoreticalAlternatives, signalValues.GetIntensities(), scaleFactors, out deviation);

            string[] alleles = new string[polymorphism.Alleles.Count];
            polymorphism.Alleles.CopyTo(alleles, 0);
            FrequencyResult frequencyResult = new FrequencyResult(alleles, frequencies, deviation);
            return constantSum ? new AQAnalysisResult(frequencyResult, peakSum / compensatedPeakSum) : new AQAnalysisResult(frequencyResult);
        }

        private static AQAnalysisResult NotAnalyzed(string message)
        {
            AQAnalysisResult result = new AQAnalysisResult();
            result.Quality.AddQuality(Quality.NotAnalyzed);
            result.Quality.AddWarning(new Warning(message, WarningType.Information, WarningSeverity.Information));
            return result;
        }

        /// <summary>
        /// Fits the measured values with the theoretical values of the alleles (one row each, one
        /// column per dispensation) and returns the frequency of each allele; bgLevel gets the
        /// deviation of the fit, what the alleles leave unexplained relative to the measured
        /// values. Failures of the library reach the caller as PyroSmartAnalysisException.
        /// </summary>
        public static double[] CallMatlabAlleleFrequencyCalculator(double[,] theoreticalAlternatives, double[] measuredValues, out double bgLevel)
        {
            NativeMethods.MatlabCalculateAlleleFrequencesInitialize();
            IntPtr inAlternatives = IntPtr.Zero, inMeasured = IntPtr.Zero, status = IntPtr.Zero,
                outFrequencies = IntPtr.Zero, outDeviation = IntPtr.Zero;
            try
            {
                inAlternatives = CMatlabWrapper.DoubleMatrixToMxMatrix(theoreticalAlternatives);
                inMeasured = CMatlabWrapper.DoubleArrayToMxColVector(measuredValues);
                status = NativeMethods.mlfCalculateAlleleFrequences(ref outFrequencies, ref outDeviation, inAlternatives, inMeasured);
                if (CMatlabWrapper.MxScalarToDouble(status) != 0)
                    throw new PyroSmartAnalysisException("The allele frequency calculation failed");
                bgLevel = CMatlabWrapper.MxScalarToDouble(outDeviation);
                return CMatlabWrapper.MxVectorToDoubleArray(outFrequencies);
            }
            catch (PyroSmartException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new PyroSmartAnalysisException("The allele frequency calculation failed", e);
            }
            finally
            {
                CMatlabWrapper.Destroy(inAlternatives);
                CMatlabWrapper.Destroy(inMeasured);
                CMatlabWrapper.Destroy(status);
                CMatlabWrapper.Destroy(outFrequencies);
                CMatlabWrapper.Destroy(outDeviation);
                NativeMethods.MatlabCalculateAlleleFrequencesTerminate();
            }
        }

        /// <summary>
        /// As CallMatlabAlleleFrequencyCalculator, for the alleles of an InDel (theoretical values
        /// in bases) at the given scale factors of the dispensations, through
        /// MatlabCalculateInDelFrequences.
        /// </summary>
        private static double[] CallMatlabInDelFrequencyCalculator(double[,] theoreticalAlternatives, double[] measuredValues,
            double[] scaleFactors, out double deviation)
        {
            NativeMethods.MatlabCalculateInDelFrequencesInitialize();
            IntPtr inAlternatives = IntPtr.Zero, inMeasured = IntPtr.Zero, inScaleFactors = IntPtr.Zero, status = IntPtr.Zero,
                outFrequencies = IntPtr.Zero, outDeviation = IntPtr.Zero;
            try
            {
                inAlternatives = CMatlabWrapper.DoubleMatrixToMxMatrix(theoreticalAlternatives);
                inMeasured = CMatlabWrapper.DoubleArrayToMxColVector(measuredValues);
                inScaleFactors = CMatlabWrapper.DoubleArrayToMxColVector(scaleFactors);
                status = NativeMethods.mlfCalculateInDelFrequences(ref outFrequencies, ref outDeviation, inAlternatives, inMeasured, inScaleFactors);
                if (CMatlabWrapper.MxScalarToDouble(status) != 0)
                    throw new PyroSmartAnalysisException("The InDel frequency calculation failed");
                deviation = CMatlabWrapper.MxScalarToDouble(outDeviation);
                return CMatlabWrapper.MxVectorToDoubleArray(outFrequencies);
            }
            finally
            {
                CMatlabWrapper.Destroy(inAlternatives);
                CMatlabWrapper.Destroy(inMeasured);
                CMatlabWrapper.Destroy(inScaleFactors);
                CMatlabWrapper.Destroy(status);
                CMatlabWrapper.Destroy(outFrequencies);
                CMatlabWrapper.Destroy(outDeviation);
                NativeMethods.MatlabCalculateInDelFrequencesTerminate();
            }
        }
    }
}
