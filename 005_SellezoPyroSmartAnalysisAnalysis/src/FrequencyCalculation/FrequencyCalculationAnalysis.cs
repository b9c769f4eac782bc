using System;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Allele frequencies through the compiled MATLAB library MatlabCalculateAlleleFrequences.
    /// </summary>
    public class FrequencyCalculationAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Fits the measured values with the theoretical values of the alleles (one row each, one
        /// column per dispensation) and returns the frequency of each allele; bgLevel gets the
        /// deviation of the fit, the RMS of what the alleles leave unexplained. Failures of the
        /// library reach the caller as PyroSmartAnalysisException.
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
    }
}
