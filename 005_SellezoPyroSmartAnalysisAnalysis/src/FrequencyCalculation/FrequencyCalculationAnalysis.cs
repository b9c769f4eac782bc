using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Calculates the allele frequencies of the polymorphisms: in each out of phase region that
    /// holds one polymorphism, the mix of the region's alternatives (one per allele) that best
    /// explains the measured peaks of its dispensations. Every polymorphism of such a region gets
    /// an AQAnalysisResult.
    /// </summary>
    public class FrequencyCalculationAnalysis : PolymorphismCalculationAnalysis
    {
        public FrequencyCalculationAnalysis()
        {
        }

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
                List<Polymorphism> polymorphisms = oofRegion.Sequence.SubSequences.FindAll(s => s is Polymorphism).ConvertAll(s => (Polymorphism)s);
                // As in the quality step, only a region of one polymorphism is analyzed.
                if (polymorphisms.Count != 1)
                    continue;
                Polymorphism polymorphism = polymorphisms[0];
                if (!polymorphism.Analyze)
                    SetResult(polymorphism, NotAnalyzed(AQWarningMessages.DeselectedByUser));
                else
                    SetResult(polymorphism, CalculateFrequencies(oofRegion, polymorphism, inData, parameters));
            }
            return new FrequencyCalculationResult(inData.TheoreticalHistogram);
        }

        /// <summary>
        /// A constant sum region is fitted with its alternatives scaled to signal, the scale of
        /// the mix left free; the polymorphism's scale factor is then its signal per base (the
        /// peaks that stand out of the noise over the compensated bases of the region). A
        /// variable sum region is fitted with the scale factors of its dispensations.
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

            double[] frequencies;
            double deviation;
            bool calculated;
            if (region is ConstantSumRegion)
            {
                GetCompensatedAndScaledTheoreticalAlternatives(alternatives);
                calculated = CalculateAlleleFrequencies(alternatives, signalValues.GetIntensities(), null, out frequencies, out deviation);
            }
            else
            {
                calculated = CalculateAlleleFrequencies(alternatives, signalValues.GetIntensities(), scaleFactors, out frequencies, out deviation);
            }
            if (!calculated)
                return NotAnalyzed(AQWarningMessages.InsufficientDataGeneral);

            string[] alleles = new string[polymorphism.Alleles.Count];
            polymorphism.Alleles.CopyTo(alleles, 0);
            FrequencyResult frequencyResult = new FrequencyResult(alleles, frequencies, deviation);
            if (region is ConstantSumRegion)
                return new AQAnalysisResult(frequencyResult, peakSum / compensatedPeakSum);
            return new AQAnalysisResult(frequencyResult);
        }

        private static AQAnalysisResult NotAnalyzed(string message)
        {
            AQAnalysisResult result = new AQAnalysisResult();
            result.Quality.AddQuality(Quality.NotAnalyzed);
            result.Quality.AddWarning(new Warning(message, WarningType.Information, WarningSeverity.Information));
            return result;
        }

        /// <summary>
        /// Hands the alternatives (a column each, one row per dispensation) and the measured peaks
        /// to the MATLAB routine: for alleles without scale factors, with them for InDels. False
        /// when the routine finds nothing to fit.
        /// </summary>
        private static bool CalculateAlleleFrequencies(TheoreticalAlternative[] alternatives, double[] measuredValues,
            double[] scaleFactors, out double[] frequencies, out double deviation)
        {
            double[,] theoreticalAlternatives = new double[measuredValues.Length, alternatives.Length];
            for (int a = 0; a < alternatives.Length; a++)
            {
                for (int i = 0; i < measuredValues.Length; i++)
                    theoreticalAlternatives[i, a] = alternatives[a][i];
            }

            if (scaleFactors == null)
                NativeMethods.MatlabCalculateAlleleFrequencesInitialize();
            else
                NativeMethods.MatlabCalculateInDelFrequencesInitialize();
            IntPtr mxTheoreticalAlternatives = IntPtr.Zero, mxMeasuredValues = IntPtr.Zero, mxScaleFactors = IntPtr.Zero;
            IntPtr mxFrequencies = IntPtr.Zero, mxDeviation = IntPtr.Zero, mxResult = IntPtr.Zero;
            try
            {
                mxTheoreticalAlternatives = CMatlabWrapper.DoubleMatrixToMxMatrix(theoreticalAlternatives);
                mxMeasuredValues = CMatlabWrapper.DoubleArrayToMxVector(measuredValues);
                if (scaleFactors == null)
                {
                    mxResult = NativeMethods.mlfCalculateAlleleFrequences(ref mxFrequencies, ref mxDeviation,
                        mxTheoreticalAlternatives, mxMeasuredValues);
                }
                else
                {
                    mxScaleFactors = CMatlabWrapper.DoubleArrayToMxVector(scaleFactors);
                    mxResult = NativeMethods.mlfCalculateInDelFrequences(ref mxFrequencies, ref mxDeviation,
                        mxTheoreticalAlternatives, mxMeasuredValues, mxScaleFactors);
                }
                if (CMatlabWrapper.MxScalarToDouble(mxResult) != 0)
                {
                    frequencies = null;
                    deviation = double.NaN;
                    return false;
                }
                frequencies = CMatlabWrapper.MxVectorToDoubleArray(mxFrequencies);
                deviation = CMatlabWrapper.MxScalarToDouble(mxDeviation);
                return true;
            }
            finally
            {
                CMatlabWrapper.Destroy(mxTheoreticalAlternatives);
                CMatlabWrapper.Destroy(mxMeasuredValues);
                CMatlabWrapper.Destroy(mxScaleFactors);
                CMatlabWrapper.Destroy(mxFrequencies);
                CMatlabWrapper.Destroy(mxDeviation);
                CMatlabWrapper.Destroy(mxResult);
                if (scaleFactors == null)
                    NativeMethods.MatlabCalculateAlleleFrequencesTerminate();
                else
                    NativeMethods.MatlabCalculateInDelFrequencesTerminate();
            }
        }
    }
}
