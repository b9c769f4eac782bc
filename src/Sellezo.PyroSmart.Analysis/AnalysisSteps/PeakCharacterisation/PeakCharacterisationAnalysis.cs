/*
 * Runs the compiled peak characterisation library on one pyrogram and converts its answers into a
 * PeakCharacterisationResult. Calculate turns the trace, time stamps, dispensation indexes, order
 * and noise, plus three parameters, into native arrays. It calls mlfPeakCharacterisation and
 * checks its status. It then reads the returned vectors back as histograms labelled either by the
 * full order or by the order without reagents. Any failure surfaces as a PyroSmartException, and
 * every native array is destroyed and the library terminated on every exit path.
 */
using System;
using System.Text;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// Finds and measures the peak of every dispensation through the compiled MATLAB library
    /// MatlabPeakCharacterisation.
    /// </summary>
    public class PeakCharacterisationAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Failures of the library reach the caller as PyroSmartAnalysisException.
        /// </summary>
        public static PeakCharacterisationResult Calculate(PeakCharacterisationInData inData, PeakCharacterisationParameters parameters)
        {
            // Initialize runs before the try, so Terminate in the finally is reached only once the
            // library was started.
            NativeMethods.MatlabPeakCharacterisationInitialize();
            // Slots still unassigned when an exception occurs stay IntPtr.Zero and are handed to
            // Destroy in the finally like the others.
            IntPtr[] outputs = new IntPtr[15];
            IntPtr[] inputs = new IntPtr[8];
            IntPtr status = IntPtr.Zero;
            try
            {
                // The library reads its inputs by position; note that EndFactor goes in before
                // SignalToNoiseLimit, unlike their order in the parameter class.
                inputs[0] = CMatlabWrapper.DoubleArrayToMxColVector(inData.FilteredIntensities);
                inputs[1] = CMatlabWrapper.IntegerArrayToMxColVector(inData.TimeStamps);
                inputs[2] = CMatlabWrapper.IntegerArrayToMxColVector(inData.DispIndexes);
                inputs[3] = CMatlabWrapper.StringToMxString(inData.DispOrder);
                inputs[4] = CMatlabWrapper.DoubleToMxScalar(inData.NoiseValue);
                inputs[5] = CMatlabWrapper.IntegerToMxScalar(parameters.IntegrationInterval);
                inputs[6] = CMatlabWrapper.DoubleToMxScalar(parameters.EndFactor);
                inputs[7] = CMatlabWrapper.DoubleToMxScalar(parameters.SignalToNoiseLimit);

                // The library fills each output slot by reference.
                status = NativeMethods.mlfPeakCharacterisation(ref outputs[0], ref outputs[1], ref outputs[2],
                    ref outputs[3], ref outputs[4], ref outputs[5], ref outputs[6], ref outputs[7], ref outputs[8],
                    ref outputs[9], ref outputs[10], ref outputs[11], ref outputs[12], ref outputs[13], ref outputs[14],
                    inputs[0], inputs[1], inputs[2], inputs[3], inputs[4], inputs[5], inputs[6], inputs[7]);
                // A nonzero status is turned into an exception; the finally below still frees
                // whatever the call allocated.
                if (CMatlabWrapper.MxScalarToDouble(status) != 0)
                    throw new PyroSmartAnalysisException("The peak characterisation failed");

                string order = inData.DispOrder;
                StringBuilder nucleotides = new StringBuilder();
                // Drops each dispensation IsReagent accepts; if E and S are reagents, "ESTCAG"
                // becomes "TCAG", the labels for the histograms without InclES.
                foreach (char dispensation in order)
                {
                    if (!MeasureBaseLineAnalysis.IsReagent(dispensation))
                        nucleotides.Append(dispensation);
                }
                string nucleotideOrder = nucleotides.ToString();

                PeakCharacterisationResult result = new PeakCharacterisationResult();
                // InclES histograms are labelled with the full order, the others with the
                // nucleotide-only order built above.
                result.UnModifiedSignalValuesInclES = ToHistogram(outputs[0], order);
                result.UnModifiedSignalValues = ToHistogram(outputs[1], nucleotideOrder);
                result.ModifiedSignalValues = ToHistogram(outputs[2], nucleotideOrder);
                result.PeakWidthsInclES = ToHistogram(outputs[5], order);
                result.PeakWidths = ToHistogram(outputs[6], nucleotideOrder);
                result.PeakAreasInclES = ToHistogram(outputs[7], order);
                result.PeakAreas = ToHistogram(outputs[8], nucleotideOrder);
                result.SignalToNoiseValuesInclES = ToHistogram(outputs[9], order);
                result.SignalToNoiseValues = ToHistogram(outputs[10], nucleotideOrder);
                // Real peak flags come back as doubles and are truncated to int, so 1.0 gives 1
                // and 0.0 gives 0.
                result.RealPeaksInclES = ToIntegers(outputs[11]);
                result.RealPeaks = ToIntegers(outputs[12]);
                result.ReagentPeakHeight = CMatlabWrapper.MxScalarToDouble(outputs[13]);
                result.RealPeakLevel = CMatlabWrapper.MxScalarToDouble(outputs[14]);

                // Only the first S counts; e.g. in "ESTCAG" it is index 1, so ReagentPeakWidth is
                // PeakWidthsInclES[1]. With no S all three values are NaN.
                int reagent = order.IndexOf('S');
                result.ReagentPeakWidth = reagent < 0 ? double.NaN : result.PeakWidthsInclES[reagent];
                result.ReagentPeakArea = reagent < 0 ? double.NaN : result.PeakAreasInclES[reagent];
                result.ReagentPeakSignalToNoise = reagent < 0 ? double.NaN : result.SignalToNoiseValuesInclES[reagent];
                return result;
            }
            catch (PyroSmartException)
            {
                // Exceptions of the PyroSmartException family, such as the status failure above,
                // pass through unwrapped.
                throw;
            }
            catch (Exception e)
            {
                // Any other failure, from conversion or the native call, is wrapped with the
                // original as inner exception.
                throw new PyroSmartAnalysisException("The peak characterisation failed", e);
            }
            finally
            {
                // Inputs, outputs and status are all destroyed before Terminate, which comes last.
                foreach (IntPtr input in inputs)
                    CMatlabWrapper.Destroy(input);
                foreach (IntPtr output in outputs)
                    CMatlabWrapper.Destroy(output);
                CMatlabWrapper.Destroy(status);
                NativeMethods.MatlabPeakCharacterisationTerminate();
            }
        }

        /// <summary>
        /// Reads a native vector into doubles and pairs each value with the dispensation letter at
        /// the same position.
        /// </summary>
        private static Histogram ToHistogram(IntPtr vector, string dispensations)
        {
            return new Histogram(CMatlabWrapper.MxVectorToDoubleArray(vector), dispensations);
        }

        private static int[] ToIntegers(IntPtr vector)
        {
            return Array.ConvertAll(CMatlabWrapper.MxVectorToDoubleArray(vector), v => (int)v);
        }
    }
}
