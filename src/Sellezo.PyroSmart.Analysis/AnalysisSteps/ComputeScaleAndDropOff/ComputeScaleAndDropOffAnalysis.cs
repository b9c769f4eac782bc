/*
 * Fits a scale factor and a drop-off model for one histogram by handing measured and theoretical
 * peak data to a native MATLAB-compiled routine. Calculate first calls CreateInData, which reads
 * the input and builds two sets of data: intensity pairs for the flagged scale peaks, and peak
 * sums for the eligible constant-sum regions. It then calls CalculateScaleAndDropOff. That method
 * checks the array lengths and wraps every array and count in native handles. It calls the native
 * fit and applies the fitted scale factors to a clone of the theoretical histogram. The native
 * library is initialized at the start of each call, and its handles are destroyed and the library
 * terminated in a finally block.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>
    /// Analysis step with only static members, so calls share no instance state; the native
    /// library's initialize and terminate calls bracket each computation.
    /// </summary>
    public class ComputeScaleAndDropOffAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Constructor. 
        /// </summary>
        public ComputeScaleAndDropOffAnalysis()
        {
        }

        /// <summary>
        /// Builds the plain arrays the native fit expects. Region entries (peak sums and centre
        /// indexes) and scale-peak entries (theoretical and measured values) are built separately,
        /// and each pair of arrays is filled in step so they stay the same length and order.
        /// </summary>
        private static void CreateInData(ComputeScaleAndDropOffInData inData, ComputeScaleAndDropOffParameters parameters,
            out double[] theoreticalValues, out double[] measuredValues, out double[] measuredPeakSums,
            out double[] theoreticalPeakSums, out double[] peakSumIndexes, out int[] scalePeaks)
        {
            scalePeaks = new int[inData.MeasuredIntensities.Length];
            // A flag array longer than the intensities is accepted, and its extra entries are
            // never read; a shorter one would overrun the loop below, so it is rejected here.
            if (inData.UsedAsScalePeaks.Length < inData.MeasuredIntensities.Length)
                throw new AnalysisException(
                    ExceptionMessages.ScalePeakLengthNotMatching);

            List<Double> measuredPeakSumsList = new List<double>();
            List<Double> theoreticalPeakSumsList = new List<double>();
            List<Double> peakSumIndexesList = new List<double>();

            List<Double> theoreticalValuesList = new List<double>();
            List<Double> measuredValuesList = new List<double>();

            Double peakSumValue;

            #region V2.4 reverting back SCALE-PEAK-DETERMINATION ALGORITHM TO V2.2
            // Only ConstantSumRegion instances contribute peak sums; every other region type is
            // skipped.
            foreach (SequenceRegion region in inData.TheoreticalHistogram.Regions)
            {
                if (region is ConstantSumRegion)
                {
                    // check that there are no uncertain peaks in the region
                    bool analyzeRegion = true;
                    // analyzeRegion starts true and is combined with &=, so one polymorphism with
                    // Analyze false excludes the whole region. A region with no polymorphisms
                    // stays included.
                    foreach (SubSequence subSeq in region.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            // if the polymorphism is not supposed to be analyze, then no scale peak can exist in this region
                            analyzeRegion &= ((Polymorphism)subSeq).Analyze;
                        }
                    }
                    if (analyzeRegion)
                    {
                        // Regions whose theoretical peak sum is above MaxPeakHeight are left out.
                        // A sum exactly equal to the limit is kept.
                        peakSumValue = region.GetPeakSum();
                        // Only use regions with a pre-drop-off peaksum that is smaller then some limit.
                        if (peakSumValue <= parameters.MaxPeakHeight)
                        {
                            // The index is the region centre shifted by half a position, e.g.
                            // start 4 and length 3 give 4 + 1.5 + 0.5 = 6.0. The region is cast to
                            // SubSequence to read its Length.
                            peakSumIndexesList.Add(region.GetDispensationStartPosition() + ((SubSequence)region).Length * 0.5 + 0.5);
                            theoreticalPeakSumsList.Add(peakSumValue);
                            // The measured peak sum covers the same start and length as the
                            // theoretical region, so the two lists pair entry by entry.
                            measuredPeakSumsList.Add(inData.MeasuredIntensities.GetRange(region.GetDispensationStartPosition(),
                                ((SubSequence)region).Length).GetPeakSum());
                        }
                    }
                }
            }
            #endregion  V2.4 reverting back SCALE-PEAK-DETERMINATION ALGORITHM TO V2.2

            // Walks every measured intensity. scalePeaks keeps one 0/1 flag per dispensation,
            // while the value lists keep only the flagged positions.
            for (int i = 0; i < inData.MeasuredIntensities.Length; ++i)
            {
                scalePeaks[i] = inData.UsedAsScalePeaks[i] ? 1 : 0;
                if (inData.UsedAsScalePeaks[i])
                {
                    // The theoretical side uses the compensated intensity of the matching
                    // histogram entry, so the histogram must have at least as many entries as
                    // MeasuredIntensities.
                    theoreticalValuesList.Add(inData.TheoreticalHistogram[i].GetCompensatedIntensity());
                    measuredValuesList.Add(inData.MeasuredIntensities[i]);
                }
            }

            // Copies each list into an exact-length array for the out parameters. An empty list
            // gives a zero-length array, not null.
            theoreticalValues = new double[theoreticalValuesList.Count];
            theoreticalValuesList.CopyTo(theoreticalValues);

            measuredValues = new double[measuredValuesList.Count];
            measuredValuesList.CopyTo(measuredValues);

            measuredPeakSums = new double[measuredPeakSumsList.Count];
            measuredPeakSumsList.CopyTo(measuredPeakSums);

            theoreticalPeakSums = new double[theoreticalPeakSumsList.Count];
            theoreticalPeakSumsList.CopyTo(theoreticalPeakSums);

            peakSumIndexes = new double[peakSumIndexesList.Count];
            peakSumIndexesList.CopyTo(peakSumIndexes);
        }

        /// <summary>
        /// Verifies the input data
        /// </summary>
        static private void VerifyInData(string dispensationOrder, int[] usedAsScalePeaks, double[]
            theoreticalValues, double[] measuredValues, double[] measuredPeakSums, double[] theoreticalPeakSums, double[]
            peakSumIndexes)
        {
            // Each check throws the same AnalysisException message, so the message does not tell
            // which pair of lengths disagreed.
            if (theoreticalValues.Length != measuredValues.Length)
                throw new AnalysisException(
                    ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

            if (theoreticalPeakSums.Length != measuredPeakSums.Length)
                throw new AnalysisException(
                    ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

            if (theoreticalPeakSums.Length != peakSumIndexes.Length)
                throw new AnalysisException(
                    ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

            // usedAsScalePeaks holds one flag per dispensation. When it comes from CreateInData,
            // this means MeasuredIntensities must have the same length as the dispensation order.
            if (usedAsScalePeaks.Length != dispensationOrder.Length)
                throw new AnalysisException(
                    ExceptionMessages.InconsistantDataInCompScaleAndDropoff);
        }

        /// <summary>
        /// Calculate scale and drop off coefficients for an entire subject (histogram).
        /// </summary>
        /// <param name="inData">Input data.</param>
        /// <returns>Calculated scale and drop off coefficients as a ComputeScaleAndDropOffResult.</returns>
        public static ComputeScaleAndDropOffResult Calculate(ComputeScaleAndDropOffInData inData, ComputeScaleAndDropOffParameters parameters)
        {
            int[] usedAsScalePeaks;
            double[] theoreticalValues, measuredValues, measuredPeakSums, theoreticalPeakSums, peakSumIndexes;

            // CreateInData throws before any native work if the scale-peak flags are too short.
            CreateInData(inData, parameters,
                out theoreticalValues, out measuredValues,
                out measuredPeakSums, out theoreticalPeakSums,
                out peakSumIndexes, out usedAsScalePeaks);

            return CalculateScaleAndDropOff(inData.TheoreticalHistogram,
                inData.TheoreticalHistogram.GetDispensationOrder(),
                usedAsScalePeaks, theoreticalValues,
                measuredValues, measuredPeakSums, theoreticalPeakSums,
                peakSumIndexes, inData.RealPeakLevel, parameters);
        }

        /// <summary>
        /// Calculate scale and drop off coefficients for an entire subject (histogram).
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram.</param>
        /// <param name="dispensationOrder">The dispensation order of the template reaction.</param>
        /// <param name="usedAsScalePeaks">Decoded version of the dispensation order, in the form of an array
        /// of ints indicating which dispensations that are scale peaks.</param>
        /// <param name="theoreticalValues">Theoretical values for the scale peaks with respect to nucleotide composition.</param>
        /// <param name="measuredValues">Measured values to the scale peaks flagged by usedAsScalePeaks.</param>
        /// <param name="measuredPeakSums">Peak sums for the constant sum regions, as calculated from the measured histogram.</param>
        /// <param name="theoreticalPeakSums">Same as above but for the theoretical histogram (before drop off).</param>
        unsafe static public ComputeScaleAndDropOffResult CalculateScaleAndDropOff(TheoreticalHistogram theoreticalHistogram,
            string dispensationOrder, int[] usedAsScalePeaks, double[] theoreticalValues,
            double[] measuredValues, double[] measuredPeakSums, double[] theoreticalPeakSums,
            double[] peakSumIndexes, double realPeakLevel, ComputeScaleAndDropOffParameters parameters)
        {
            // Initialize the libraries
            NativeMethods.MatlabComputeScaleAndDropOffInitialize();

            // All scale factors are written onto this clone, which is returned in the result; the
            // histogram passed in gets no SetScaleFactor calls here.
            TheoreticalHistogram histCopy = (TheoreticalHistogram)theoreticalHistogram.Clone();

            // Every handle starts at zero, so each one has a defined value when the finally block
            // passes it to Destroy, even if an earlier conversion threw.
            IntPtr mxTheoreticalValues = new IntPtr(0);
            IntPtr mxTheoreticalPeakSums = new IntPtr(0);
            IntPtr mxMeasuredPeakSums = new IntPtr(0);
            IntPtr mxPeakSumIndexes = new IntPtr(0);
            IntPtr mxMeasuredValues = new IntPtr(0);
            IntPtr mxUsedAsScalePeaks = new IntPtr(0);
            IntPtr mxScaleValidNumPoints = new IntPtr(0);
            IntPtr mxScalePosition = new IntPtr(0);
            IntPtr mxNumberOfMeasuredValues = new IntPtr(0);
            IntPtr mxNumberOfDispensation = new IntPtr(0);
            IntPtr mxRealPeakLevel = new IntPtr(0);

            // Handles for the native routine's outputs; they are filled through ref parameters.
            IntPtr mxScaleFactor, mxDropOffPosition, mxDropOffFactor, mxScaleResult, mxMeasuredFitResiduals, mxMeasuredSignalFit, mxFitQuality;
            mxScaleFactor = new IntPtr(0);
            mxDropOffPosition = new IntPtr(0);
            mxDropOffFactor = new IntPtr(0);
            mxScaleResult = new IntPtr(0);
            mxMeasuredFitResiduals = new IntPtr(0);
            mxMeasuredSignalFit = new IntPtr(0);
            mxFitQuality = new IntPtr(0);

            // Verification runs after the library is initialized, but before the try block.
            VerifyInData(dispensationOrder, usedAsScalePeaks, theoreticalValues, measuredValues,
                measuredPeakSums, theoreticalPeakSums, peakSumIndexes);

            // An empty dispensation order or an empty flag array skips the fit and goes to the
            // PyroSmartException in the else branch.
            if (dispensationOrder.Length > 0 && usedAsScalePeaks.Length > 0)
            {
                double scaleFactor, measuredResiduals, fitQuality;
                try
                {
                    Histogram histogram;
                    double dropoffPosition;
                    double dropoffFactor;

                    // Each conversion creates a native array from managed data. All of them are
                    // freed in the finally block.
                    mxTheoreticalValues = CMatlabWrapper.DoubleArrayToMxVector(theoreticalValues);
                    mxTheoreticalPeakSums = CMatlabWrapper.DoubleArrayToMxVector(theoreticalPeakSums);
                    mxMeasuredPeakSums = CMatlabWrapper.DoubleArrayToMxVector(measuredPeakSums);
                    mxPeakSumIndexes = CMatlabWrapper.DoubleArrayToMxVector(peakSumIndexes);
                    mxMeasuredValues = CMatlabWrapper.DoubleArrayToMxVector(measuredValues);
                    mxUsedAsScalePeaks = CMatlabWrapper.IntegerArrayToMxVector(usedAsScalePeaks);
                    // Counts are passed as separate scalars next to their vectors. The peak-sum
                    // count comes from peakSumIndexes, which VerifyInData has matched against both
                    // peak-sum arrays.
                    mxScaleValidNumPoints = CMatlabWrapper.IntegerToMxScalar(peakSumIndexes.Length);
                    mxScalePosition = CMatlabWrapper.IntegerToMxScalar(1); // 1 if it is the only region
                    mxNumberOfMeasuredValues = CMatlabWrapper.IntegerToMxScalar(measuredValues.Length);
                    mxNumberOfDispensation = CMatlabWrapper.IntegerToMxScalar(dispensationOrder.Length);
                    mxRealPeakLevel = CMatlabWrapper.DoubleToMxScalar(realPeakLevel);

                    // The return value is a status handle; the fitted numbers come back through
                    // the ref handles.
                    mxScaleResult = NativeMethods.mlfCalcScaleAndDropOff(ref mxScaleFactor, ref mxDropOffPosition,
                        ref mxDropOffFactor, ref mxMeasuredSignalFit, ref mxMeasuredFitResiduals, ref mxFitQuality,
                        mxTheoreticalValues, mxTheoreticalPeakSums, mxMeasuredPeakSums, mxPeakSumIndexes, mxMeasuredValues,
                        mxUsedAsScalePeaks, mxScaleValidNumPoints, mxScalePosition, mxNumberOfMeasuredValues, mxNumberOfDispensation,
                        mxRealPeakLevel);

                    // Any nonzero status is treated as failure before any output is read.
                    if (CMatlabWrapper.MxScalarToDouble(mxScaleResult) != 0)
                        throw new AnalysisException(
                            ExceptionMessages.MatlabExceptionInCompScaleAndDropoff);

                    scaleFactor = CMatlabWrapper.MxScalarToDouble(mxScaleFactor);
                    dropoffPosition = CMatlabWrapper.MxScalarToDouble(mxDropOffPosition);
                    dropoffFactor = CMatlabWrapper.MxScalarToDouble(mxDropOffFactor);
                    // The fitted signal vector becomes a Histogram labelled with the same
                    // dispensation order.
                    histogram = new Histogram(
                        CMatlabWrapper.MxVectorToDoubleArray(mxMeasuredSignalFit), dispensationOrder);
                    measuredResiduals = CMatlabWrapper.MxScalarToDouble(mxMeasuredFitResiduals);
                    fitQuality = CMatlabWrapper.MxScalarToDouble(mxFitQuality);

                    // The fit must give one value per entry of the cloned histogram; otherwise the
                    // scaling loop below would misalign.
                    if (histCopy.Length != histogram.Length)
                        throw new InconsistentDataException(
                            ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

                    // Each entry's scale factor is the global factor times that entry's fitted
                    // value, e.g. 2.0 × 0.5 = 1.0.
                    for (int n = 0; n < histCopy.Length; ++n)
                        histCopy[n].SetScaleFactor(scaleFactor * histogram[n]);
                    histCopy.TemplateScaleFactor = scaleFactor;

                    return new ComputeScaleAndDropOffResult(histCopy, scaleFactor, dropoffPosition,
                    dropoffFactor, histogram, measuredResiduals);
                }
                catch (AnalysisException e)
                {
                    // AnalysisExceptions propagate with their own type, so the clause below does
                    // not wrap them.
                    throw e;
                }
                catch(Exception e)
                {
                    // Any other failure, such as an error during native conversion, is wrapped
                    // with the original as the inner exception.
                    throw new PyroSmartException(ExceptionMessages.MatlabExceptionInCompScaleAndDropoff, e);
                }
                finally
                {
                    // Destroy all matlab variables
                    CMatlabWrapper.Destroy(mxTheoreticalValues);
                    // Destroy is called on all input and output handles on every exit from the try
                    // block, including the return.
                    CMatlabWrapper.Destroy(mxTheoreticalPeakSums);
                    CMatlabWrapper.Destroy(mxMeasuredPeakSums);
                    CMatlabWrapper.Destroy(mxPeakSumIndexes);
                    CMatlabWrapper.Destroy(mxMeasuredValues);
                    CMatlabWrapper.Destroy(mxUsedAsScalePeaks);
                    CMatlabWrapper.Destroy(mxScaleValidNumPoints);
                    CMatlabWrapper.Destroy(mxScalePosition);
                    CMatlabWrapper.Destroy(mxNumberOfMeasuredValues);
                    CMatlabWrapper.Destroy(mxNumberOfDispensation);
                    CMatlabWrapper.Destroy(mxRealPeakLevel);
                    CMatlabWrapper.Destroy(mxScaleFactor);
                    CMatlabWrapper.Destroy(mxDropOffPosition);
                    CMatlabWrapper.Destroy(mxDropOffFactor);
                    CMatlabWrapper.Destroy(mxMeasuredSignalFit);
                    CMatlabWrapper.Destroy(mxMeasuredFitResiduals);
                    CMatlabWrapper.Destroy(mxFitQuality);
                    // Terminate the matlab libraries
                    NativeMethods.MatlabComputeScaleAndDropOffTerminate();
                }
            }
            else
            {
                // Reached only when the dispensation order or the flag array is empty.
                throw new PyroSmartException(
                    ExceptionMessages.InconsistantDataInCompScaleAndDropoff);
            }
        }
    }
}
