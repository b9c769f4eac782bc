/*
 * Compensates and classifies an SQA pyrogram by passing the signals and settings to a native
 * library compiled from MATLAB, then turning its outputs into histograms, scalars and a
 * base-called sequence. Calculate runs that native call and then applies two sufficiency checks:
 * the normalized amplitude against the template signal-to-noise limit, and the share of real peaks
 * among the first dispensations. If either check fails, Calculate returns a new result marked
 * Failed. The native call follows a fixed order: initialize the runtime, build the mx inputs,
 * call, copy the outputs, then destroy every mx array and terminate inside a finally block.
 * ShiftCompensate and the plus-shift helpers build shifted allele branches from a result and move
 * signal between dispensations according to fitted allele frequencies.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;


#endregion

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
	public class SQACompensateAndClassifyAnalysis
	{
		#region Constructors

		/// <summary>
		/// Contructor.
		/// </summary>
		public SQACompensateAndClassifyAnalysis()
		{
		}

		#endregion

		#region Methods

        /// <summary>
        /// Returns the native result only when both sufficiency checks pass. Failures inside the
        /// native step reach the caller as PyroSmartAnalysisException, not as a Failed result.
        /// </summary>
        public static SQACompensateAndClassifyResult Calculate(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyParameters parameters)
        {
            SQACompensateAndClassifyResult result = new SQACompensateAndClassifyResult();
            result = CallMatlabSQAApplicationAnalysis(inData, parameters);

            if (HasSufficientDataToSaveAnalysis(inData, result, parameters))
            {
                return result;
            }

            // Replacing the object drops every value the native call produced, and only Quality is
            // set here, so callers must check Quality before reading the histograms.
            result = new SQACompensateAndClassifyResult();
            result.Quality = Quality.Failed;
            return result;
        }

        /// <summary>
        /// Marshals the inputs into mx arrays, calls mlfSQAApplicationAnalysis and copies each
        /// output into managed types. Any exception in the try, including the one thrown for a
        /// nonzero status, is caught and rethrown as a PyroSmartAnalysisException with the original
        /// as inner exception. The status failure therefore reaches the caller wrapped twice in the
        /// same exception type.
        /// </summary>
        private static SQACompensateAndClassifyResult CallMatlabSQAApplicationAnalysis(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyParameters parameters)
        {
            SQACompensateAndClassifyResult result = new SQACompensateAndClassifyResult();

            // The runtime must be initialized before any mx array is built. This call sits before
            // the try, so if it throws, no Destroy or Terminate call runs.
            SQACompensateAndClassifyAnalysis.NativeMethods.MatlabSQAApplicationAnalysisInitialize();
            // Every handle starts at IntPtr.Zero so each one has a defined value when the finally
            // block passes it to Destroy, whichever step failed.
            IntPtr inDispOrder = IntPtr.Zero,
                inSignalValues = IntPtr.Zero,
                inAdjustedSignalValues = IntPtr.Zero,
                inRealPeaks = IntPtr.Zero,
                inReagentPeakHeight = IntPtr.Zero,
                inKnownDispensions = IntPtr.Zero,
                inPlusShiftCompLevel = IntPtr.Zero,
                inMinusShiftCompLevel = IntPtr.Zero,
                inOnePeakLimit = IntPtr.Zero,
                inWindowStep = IntPtr.Zero,
                inHighPeakFactor = IntPtr.Zero,
                inWindowSize = IntPtr.Zero,
                inMaxPeakMult = IntPtr.Zero,
                inNrOfDispsFirstInterval = IntPtr.Zero,
                inShiftPercentage = IntPtr.Zero,
                inMinusShiftRluLimit = IntPtr.Zero,
                inLevels = IntPtr.Zero,

                outiClassified = IntPtr.Zero,
                outfCompensatedData = IntPtr.Zero,
                outfNormSignalValues = IntPtr.Zero,
                outfDropOffFunctions = IntPtr.Zero,
                outfQNorm = IntPtr.Zero,
                outfNormAmp = IntPtr.Zero,
                outfQKnownBases = IntPtr.Zero,
                outfClassificationDeviations = IntPtr.Zero;

            try
            {
                string sDispensationOrder, sKnownBases;
                // sKnownBases later labels every output histogram and sets the length of the
                // default known-base array.
                AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out sKnownBases, out sDispensationOrder);

                int[] aKnownBases;
                // With no configured known dispensations, an array of -1 with one entry per
                // sKnownBases character is sent. For example, four characters give {-1,-1,-1,-1}.
                // HasKnownBases counts only values of 0 or more as known.
                if (parameters.KnownDispensations != null)
                {
                    aKnownBases = parameters.KnownDispensations;
                }
                else
                {
                    aKnownBases = new int[sKnownBases.Length];
                    for (int i = 0; i < aKnownBases.Length; i++)
                    {
                        aKnownBases[i] = -1;
                    }
                }

                inDispOrder = CMatlabWrapper.StringToMxString(sDispensationOrder);
                // ModifiedSignalValues is sent as the signal values. The signal, adjusted-signal
                // and real-peak arrays use the column-vector converters, while known dispensations
                // and levels use the plain vector converters.
                inSignalValues = CMatlabWrapper.DoubleArrayToMxColVector(inData.ModifiedSignalValues.GetIntensities());

                inAdjustedSignalValues = CMatlabWrapper.DoubleArrayToMxColVector(inData.AdjustedSignalValues.GetIntensities());
                inRealPeaks = CMatlabWrapper.IntegerArrayToMxColVector(inData.RealPeaks);
                inReagentPeakHeight = CMatlabWrapper.DoubleToMxScalar(inData.ReagentPeakHeight);
                inKnownDispensions = CMatlabWrapper.IntegerArrayToMxVector(aKnownBases);
                // A disabled shift compensation is still sent, as level 0, because the native
                // signature takes every argument by position. For example, PlusShiftCompensation
                // false sends 0 whatever PlusShiftCompLevel holds.
                inPlusShiftCompLevel = CMatlabWrapper.IntegerToMxScalar(parameters.PlusShiftCompensation ? parameters.PlusShiftCompLevel : 0);
                inMinusShiftCompLevel = CMatlabWrapper.IntegerToMxScalar(parameters.MinusShiftCompensation ? parameters.MinusShiftCompLevel : 0);
                inOnePeakLimit = CMatlabWrapper.DoubleToMxScalar(parameters.OnePeakLimit);
                inWindowStep = CMatlabWrapper.IntegerToMxScalar(parameters.WindowStep);
                inHighPeakFactor = CMatlabWrapper.IntegerToMxScalar(parameters.HighPeakFactor);
                inWindowSize = CMatlabWrapper.IntegerToMxScalar(parameters.GroupingWindowSize);
                inMaxPeakMult = CMatlabWrapper.IntegerToMxScalar(parameters.MaxPeakMult);
                inNrOfDispsFirstInterval = CMatlabWrapper.IntegerToMxScalar(parameters.NrOfDispsFirstInterval);
                inShiftPercentage = CMatlabWrapper.DoubleToMxScalar(parameters.ShiftPercentage);
                // The minus-shift RLU limit always receives Double.MaxValue rather than a
                // parameter value.
                inMinusShiftRluLimit = CMatlabWrapper.DoubleToMxScalar(Double.MaxValue);
                inLevels = CMatlabWrapper.DoubleArrayToMxVector(parameters.GetClassificationLevels());

                // Outputs come back through the ref handles, and the returned pointer is an mx
                // scalar status. The argument order must match the NativeMethods declaration
                // exactly, since the raw pointers are bound by position.
                IntPtr resultPtr = SQACompensateAndClassifyAnalysis.NativeMethods.mlfSQAApplicationAnalysis(
                    ref outiClassified, ref outfCompensatedData, ref outfNormSignalValues,
                    ref outfDropOffFunctions, ref outfQNorm, ref outfNormAmp, ref outfQKnownBases,
                    ref outfClassificationDeviations, 
                    inDispOrder, inSignalValues, inAdjustedSignalValues, inRealPeaks, inReagentPeakHeight,
                    inKnownDispensions, inPlusShiftCompLevel, inMinusShiftCompLevel, inOnePeakLimit, inWindowStep,
                    inHighPeakFactor, inWindowSize, inMaxPeakMult, inNrOfDispsFirstInterval, inShiftPercentage,
                    inMinusShiftRluLimit, inLevels);

                // Any nonzero status counts as failure.
                if (CMatlabWrapper.MxScalarToDouble(resultPtr) != 0)
                {
                    throw new PyroSmartAnalysisException(global::Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.Properties.ExceptionMessages.MatlabExceptionInSQACompensateAndClassify);
                }

                // The four histogram outputs share the sKnownBases labels. All outputs are copied
                // into managed arrays here, before the finally block destroys their mx handles.
                result.Classification = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(outiClassified), sKnownBases);
                result.CompensatedData = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(outfCompensatedData), sKnownBases);
                result.NormalizedSignalValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(outfNormSignalValues), sKnownBases);
                result.DropOffFunctions = CMatlabWrapper.MxMatrixToDoubleMatrix(outfDropOffFunctions);
                result.QNorm = CMatlabWrapper.MxScalarToDouble(outfQNorm);
                result.NormAmp = CMatlabWrapper.MxScalarToDouble(outfNormAmp);
                // The int cast truncates toward zero, so 3.9 becomes 3.
                result.QKnownBases = (int)CMatlabWrapper.MxScalarToDouble(outfQKnownBases);
                // Must come after Classification is set, because the sequence is derived from it.
                result.BasecalledSequence = CalculateBasecalledSequence(result.Classification);
                result.ClassificationDeviations = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(outfClassificationDeviations), sKnownBases);
            }
            catch (Exception e)
            {
                throw new PyroSmartAnalysisException(global::Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.Properties.ExceptionMessages.MatlabExceptionInSQACompensateAndClassify, e);
            }
            finally
            {
                // Destroy input structures
                CMatlabWrapper.Destroy(inDispOrder);
                CMatlabWrapper.Destroy(inSignalValues);
                CMatlabWrapper.Destroy(inAdjustedSignalValues);
                CMatlabWrapper.Destroy(inRealPeaks);
                CMatlabWrapper.Destroy(inReagentPeakHeight);
                CMatlabWrapper.Destroy(inKnownDispensions);
                CMatlabWrapper.Destroy(inPlusShiftCompLevel);
                CMatlabWrapper.Destroy(inMinusShiftCompLevel);
                CMatlabWrapper.Destroy(inOnePeakLimit);
                CMatlabWrapper.Destroy(inWindowStep);
                CMatlabWrapper.Destroy(inHighPeakFactor);
                CMatlabWrapper.Destroy(inWindowSize);
                CMatlabWrapper.Destroy(inMaxPeakMult);
                CMatlabWrapper.Destroy(inNrOfDispsFirstInterval);
                CMatlabWrapper.Destroy(inShiftPercentage);
                CMatlabWrapper.Destroy(inMinusShiftRluLimit);
                CMatlabWrapper.Destroy(inLevels);

                // Destroy output structures
                CMatlabWrapper.Destroy(outiClassified);
                // Output handles are destroyed only after their values were copied into managed
                // objects inside the try.
                CMatlabWrapper.Destroy(outfCompensatedData);
                CMatlabWrapper.Destroy(outfNormSignalValues);
                CMatlabWrapper.Destroy(outfDropOffFunctions);
                CMatlabWrapper.Destroy(outfQNorm);
                CMatlabWrapper.Destroy(outfNormAmp);
                CMatlabWrapper.Destroy(outfQKnownBases);
                CMatlabWrapper.Destroy(outfClassificationDeviations);

                // Close MCR
                SQACompensateAndClassifyAnalysis.NativeMethods.MatlabSQAApplicationAnalysisTerminate();
            }
            // Reached only on success; on any failure, the catch rethrows after the finally block
            // has cleaned up.
            return result;
        }

        /// <summary>
        /// Builds a list of alleles. Allele 0 is the base-called sequence; further branches start
        /// on a restart (the first base's dispensation reappears), on a minus shift (classification
        /// of at least minusShiftMultiplicity) or at a plus-shift position. At each dispensation,
        /// every allele records the correction count from Dispensate. Those rows form a matrix that
        /// the frequency calculator fits to the compensated signal. Each branch's share is then
        /// moved from its dispensation to its recorded source index. An empty base-called sequence
        /// yields an empty histogram.
        /// </summary>
        private static Histogram ShiftCompensate(SQACompensateAndClassifyResult result, string dispensationOrder, bool plusShiftComp, bool minusShiftComp, bool restartComp, int minusShiftMultiplicity)
        {
            Histogram compensatedProfile = new Histogram();

            // This guard also protects the read of BasecalledSequence[0] below.
            if (result.BasecalledSequence.Length > 0)
            {
                List<Allele> alleles = new List<Allele>();
                List<int[]> alleleCorrBases = new List<int[]>();
                // alleleCorrBases holds one row per allele, including allele 0.
                // previousFrequencyBaseIndex holds rows only for branches, so its row k belongs to
                // allele k+1.
                alleleCorrBases.Add(new int[result.CompensatedData.Length]);
                List<int[]> previousFrequencyBaseIndex = new List<int[]>();

                alleles.Add(new Allele(new Sequence(result.BasecalledSequence)));

                char currentDispensation;
                int currentCorrBase;

                bool isFirstDispensation = true;
                char firstDispensation = result.BasecalledSequence[0];
                // Integer classification counts are what the base-to-dispensation index conversion
                // below expects.
                int[] classification = Array.ConvertAll(result.Classification.GetIntensities(), delegate(double val) { return (int)val; });
                int actualClassified;
                bool isRestartNow;
                bool isMinusShiftNow;
                bool isPlusShiftPosition;
                int PreviousToBasePos;

                for (int dispIdx = 0; dispIdx < result.CompensatedData.Length; dispIdx++)
                {
                    result.CompensatedData.GetIntensity(dispIdx);
                    currentDispensation = result.CompensatedData.GetDispensation(dispIdx);
                    actualClassified = (int)result.Classification.GetIntensity(dispIdx);

                    isRestartNow = false;
                    isMinusShiftNow = false;
                    isPlusShiftPosition = false;

                    // start a new branch with restart
                    if (restartComp)
                    {
                        // must keep track that we only do it when it's not the first firstValue
                        if (currentDispensation == firstDispensation && !isFirstDispensation)
                        {
                            isRestartNow = true;
                        }

                        // The first time the first base's letter is dispensed, only the flag is
                        // cleared; each later occurrence starts a branch. For example, if the
                        // sequence starts with A and the order contains A three times, the second
                        // and third A each add a restart branch.
                        if (currentDispensation == firstDispensation)
                        {
                            if (isFirstDispensation)
                            {
                                // we do nothing because there is no branch to do
                                isFirstDispensation = false;
                            }
                        }
                    }

                    // For example, with a multiplicity of 2 and a classified count of 3, a branch
                    // is created whose offset is reduced by 3.
                    if (minusShiftComp && actualClassified >= minusShiftMultiplicity)
                    {
                        isMinusShiftNow = true;
                    }

                    PreviousToBasePos = -1;
                    // dispIdx must be above 0 because the helper reads dispensationOrder[dispIdx -
                    // 1].
                    if (plusShiftComp && dispIdx > 0)
                    {
                        isPlusShiftPosition = IsPossiblePlusShiftPosition(result, dispensationOrder, dispIdx, out PreviousToBasePos);
                    }

                    // Begin branching (with restart)
                    if (isRestartNow)
                    {
                        // A restart branch is added before the expansion, so it dispenses the
                        // current letter. Minus and plus branches are added after it and start
                        // dispensing at the next index.
                        alleles.Add(new Allele(new Sequence(result.BasecalledSequence)));
                        alleleCorrBases.Add(new int[result.CompensatedData.Length]);
                        previousFrequencyBaseIndex.Add(new int[(result.CompensatedData.Length)]);
                    }

                    // expand all alleles
                    int expandCount = 0;
                    // expandCount tracks the allele's index in the list, which keys both row
                    // lists.
                    foreach (Allele allele in alleles)
                    {
                        int corrBase;
                        allele.Dispensate(currentDispensation, out corrBase);

                        alleleCorrBases[expandCount][dispIdx] = corrBase;

                        // Only branches record a source index, and only where Dispensate reports a
                        // positive correction. The source is the dispensation index of the
                        // branch's GlobalPosition in the base-called sequence.
                        if (corrBase > 0 && expandCount > 0)
                        {
                            int previousFrequencyIdx = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(allele.GlobalPosition, classification, result.BasecalledSequence);

                            previousFrequencyBaseIndex[expandCount - 1][dispIdx] = previousFrequencyIdx;
                        }

                        expandCount++;
                    }

                    // Begin branching (with minus shift)
                    if (isMinusShiftNow)
                    {
                        Allele newAllele = (Allele)alleles[0].Clone();
                        // Branches are cloned from allele 0, so each starts at the main sequence's
                        // current state with a shifted offset.
                        newAllele.Position.Offset -= actualClassified;
                        alleles.Add(newAllele);
                        alleleCorrBases.Add(new int[result.CompensatedData.Length]);
                        previousFrequencyBaseIndex.Add(new int[(result.CompensatedData.Length)]);
                    }

                    // Begin branching (with plus shift)
                    if (isPlusShiftPosition && PreviousToBasePos >= 0)
                    {
                        // A plus-shift branch starts with allele 0's correction at this
                        // dispensation. Its source index is the next occurrence of the previous
                        // dispensation's letter, found by the helper.
                        Allele newAllele = (Allele)alleles[0].Clone();
                        newAllele.Position.Offset += 1;

                        alleles.Add(newAllele);

                        int[] newAlleleCorrections = new int[result.CompensatedData.Length];
                        newAlleleCorrections[dispIdx] = alleleCorrBases[0][dispIdx];
                        alleleCorrBases.Add(newAlleleCorrections);

                        int[] newAllelePreviousFrequencyBaseIndex = new int[(result.CompensatedData.Length)];
                        newAllelePreviousFrequencyBaseIndex[dispIdx] = PreviousToBasePos;
                        previousFrequencyBaseIndex.Add(newAllelePreviousFrequencyBaseIndex);
                    }
                }

                // Calculate new frequencies
                double[,] alleleCorrections;
                int dispCounterJ;
                // Rows are alleles and columns are dispensations; entry [a, d] is allele a's
                // correction count at dispensation d.
                alleleCorrections = new double[alleleCorrBases.Count, result.CompensatedData.Length];

                int alleleidx = 0;
                foreach (int[] alleleCorr in alleleCorrBases)
                {
                    dispCounterJ = 0;
                    foreach (int alleleCorrectionValue in alleleCorr)
                    {
                        alleleCorrections[alleleidx, dispCounterJ] = (double)alleleCorrectionValue;
                        dispCounterJ++;
                    }
                    alleleidx++;
                }
                
                double[] signal = result.CompensatedData.GetIntensities();
                double bgLevel;
                // The loop below reads frequencies alongside the correction rows and branch rows
                // by the same index, so it relies on one frequency per allele row.
                double[] frequencies = FrequencyCalculationAnalysis.CallMatlabAlleleFrequencyCalculator(alleleCorrections, signal, out bgLevel);

                // For example, frequencies {0.8, 0.1} give peakRLU 1.25. A correction of 1 then
                // gives a shift of 0.1 × 1 × 1.25 = 0.125.
                double peakRLU = 1 / frequencies[0];  // base frequency (SB aka Base 0) reaches 100% => all other frequencies are normalized to this.
                double[] distribution = (double[])signal.Clone();

                for (int corrBase = 0; corrBase < distribution.Length; corrBase++)
                {
                    for (int alleleCounter = 1; alleleCounter < frequencies.Length; alleleCounter++)
                    {
                        // Row alleleCounter - 1 holds the source indices of allele alleleCounter.
                        int fromIndex = previousFrequencyBaseIndex[alleleCounter - 1][corrBase];

                        double shiftValue = frequencies[alleleCounter] * alleleCorrections[alleleCounter, corrBase] * peakRLU;

                        // Unset entries stay 0, so index 0 never receives shifted signal.
                        if (fromIndex > 0)
                        {
                            // The move is capped at the signal still present. For example, 0.1
                            // left against a shift of 0.125 moves only 0.1, leaving 0.
                            double diff = (distribution[corrBase] - shiftValue < 0) ? distribution[corrBase] : shiftValue;

                            distribution[corrBase] -= diff;
                            distribution[fromIndex] += diff;
                        }
                    }
                }

                // The result keeps the compensated data's dispensation labels in the same order.
                for (int i = 0; i < distribution.Length; i++)
                {
                    currentDispensation = result.CompensatedData.GetDispensation(i);
                    compensatedProfile.Add(distribution[i], currentDispensation);
                }
            }
            return compensatedProfile;
        }

        /// <summary>
        /// Overload for callers that need only the next position; the previous letter is discarded.
        /// </summary>
        private static bool IsPossiblePlusShiftPosition(SQACompensateAndClassifyResult result, string dispensationOrder, int dispIdx, out int nextBasePos)
        {
            char dummy;
            return IsPossiblePlusShiftPosition(result, dispensationOrder, dispIdx, out dummy, out nextBasePos);
        }

        /// <summary>
        /// Reports a plus-shift position when three conditions hold. The letter dispensed just
        /// before dispIdx must occur again after dispIdx. No classified peak may lie strictly
        /// between dispIdx and that occurrence. That occurrence must itself have a peak. For
        /// example, with order ACGTAC and dispIdx 2, the previous letter is C and the next C is at
        /// 5; the result is true if positions 3 and 4 are classified 0 and position 5 is above 0.
        /// </summary>
        private static bool IsPossiblePlusShiftPosition(SQACompensateAndClassifyResult result, string dispensationOrder, int dispIdx, out char previousDispensation, out int nextBasePos)
        {
            bool retVal = false;

            // Look for the next base
            previousDispensation = dispensationOrder[dispIdx - 1];
            // The search starts after dispIdx, so the current dispensation is skipped. nextBasePos
            // is -1 when the letter does not recur.
            nextBasePos = dispensationOrder.IndexOf(previousDispensation, dispIdx + 1);           // Must not be first

            if (nextBasePos > 0)
            {
                bool foundPeak = false;
                // Search peaks between previous and next base
                for (int checkIdx = dispIdx + 1; checkIdx < nextBasePos; checkIdx++)
                {
                    // The loop does not stop at the first peak, but any peak still makes the
                    // result false.
                    if ((int)result.Classification.GetIntensity(checkIdx) > 0)
                    {
                        foundPeak = true;
                    }
                }
                int valueAtNextBasePos = (int)result.Classification.GetIntensity(nextBasePos);

                retVal = (!foundPeak && valueAtNextBasePos > 0);
            }

            return retVal;
        }

        /// <summary>
        /// Repeats each dispensation's letter by its truncated classified count. For example, A:2,
        /// C:0, G:1 gives "AAG". Zero or negative counts add nothing.
        /// </summary>
        private static string CalculateBasecalledSequence(Histogram classification)
        {
            StringBuilder sb = new StringBuilder();
            {
                int value;
                int length = classification.Length;
                char dispensation;

                for (int i = 0; i < length; i++)
                {
                    dispensation = classification.GetDispensation(i);
                    value = (int)classification.GetIntensity(i);
                    for (int j = 0; j < value; j++)
                    {
                        sb.Append(dispensation);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Passes when enough of the first dispensations are flagged as real peaks (value 1). The
        /// window is the smallest of three values: the number of positive classifications,
        /// NrOfInsufficientDataDispensations, and the RealPeaks length. The required count is the
        /// ceiling of InsufficientDataWarningPercentage times that window. For example, 10 peaks, a
        /// setting of 8 and 20 real-peak flags give a window of 8; with 0.75, at least 6 flags are
        /// needed. A window of 0 needs 0 and passes. Null RealPeaks or parameters fail.
        /// </summary>
        private static bool CheckRealPeakPercentage(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyResult result, SQACompensateAndClassifyParameters parameters)
        {
            if ((inData.RealPeaks != null) && (parameters != null))
            {
                int numberOfPeaks = 0;
                double[] values = result.Classification.GetIntensities();

                foreach (double value in values)
                {
                    double actualValue = (double)value;
                    if (actualValue > 0)
                        numberOfPeaks++;
                }

                int dispensationsLimit = Math.Min(numberOfPeaks, Math.Min(parameters.NrOfInsufficientDataDispensations, inData.RealPeaks.Length));

                int numberOfRealPeaks = 0;
                for (int i = 0; i < dispensationsLimit; i++)
                {
                    if (inData.RealPeaks[i] == 1)
                        numberOfRealPeaks++;
                }

                int limit = (int)Math.Ceiling(parameters.InsufficientDataWarningPercentage * dispensationsLimit);

                return (numberOfRealPeaks >= limit);
            }

            return false;
        }

        /// <summary>
        /// True if any configured known dispensation is 0 or more; a null array or all-negative
        /// values give false.
        /// </summary>
        private static bool HasKnownBases(SQACompensateAndClassifyParameters parameters)
        {
            if (parameters.KnownDispensations != null)
            {
                foreach (int value in parameters.KnownDispensations)
                {
                    if (value >= 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The &amp;= operator does not short-circuit, so both checks always run.
        /// </summary>
        private static bool HasSufficientDataToSaveAnalysis(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyResult result, SQACompensateAndClassifyParameters parameters)
        {
            bool hasSufficientData = true;

            hasSufficientData &= CheckNormAmpLevel(inData, result, parameters);
            hasSufficientData &= CheckRealPeakPercentage(inData, result, parameters);

            return hasSufficientData;
        }

        /// <summary>
        /// Fails when RealPeaks or parameters is null. The amplitude ratio is checked only when
        /// RealPeakLevel is nonzero, which also guards the division, and no known bases are set;
        /// otherwise the check passes. For example, NormAmp 30 over RealPeakLevel 60 gives 0.5,
        /// which fails against a limit of 0.6.
        /// </summary>
        private static bool CheckNormAmpLevel(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyResult result, SQACompensateAndClassifyParameters parameters)
        {
            if ((inData.RealPeaks != null) && (parameters != null))
            {
                if ((inData.RealPeakLevel != 0) && !HasKnownBases(parameters))
                {
                    double normalizedLevel = result.NormAmp / inData.RealPeakLevel;
                    if (normalizedLevel < parameters.AnalyzableTemplateSNLimit)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        #endregion
        #region Types

        /// <summary>
        /// P/Invoke entry points of the native SQA library, all using the Cdecl convention.
        /// Initialize and Terminate bracket each analysis call. The parameter order of
        /// mlfSQAApplicationAnalysis must match the native export.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("MatlabSQAApplicationAnalysis.dll", EntryPoint = "MatlabSQAApplicationAnalysisInitialize", CallingConvention = CallingConvention.Cdecl)]
            public static extern void MatlabSQAApplicationAnalysisInitialize();

            [DllImport("MatlabSQAApplicationAnalysis.dll", EntryPoint = "MatlabSQAApplicationAnalysisTerminate", CallingConvention = CallingConvention.Cdecl)]
            public static extern void MatlabSQAApplicationAnalysisTerminate();

            [DllImport("MatlabSQAApplicationAnalysis.dll", EntryPoint = "mlfSQAApplicationAnalysis", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr mlfSQAApplicationAnalysis(
                ref IntPtr outiClassified, ref IntPtr outfCompensatedData, ref IntPtr outfNormSignalValues, ref IntPtr outfDropOffFunctions,
                ref IntPtr outfQNorm, ref IntPtr outfNormAmp, ref IntPtr outiQKnownBases,
                ref IntPtr outfClassificationDeviations, IntPtr insDispOrder, IntPtr infSignalValues, IntPtr infAdjustedSignalValues, IntPtr iniRealPeaks,
                IntPtr infReagentPeakHeight, IntPtr iniKnownDispensions, IntPtr infPlusShiftCompLevel, IntPtr infMinusShiftCompLevel, IntPtr infOnePeakLimit,
                IntPtr iniWindowStep, IntPtr iniHighPeakFactor, IntPtr iniWindowSize, IntPtr iniMaxPeakMult,
                IntPtr iniNrOfDispsFirstInterval, IntPtr iniShiftPercentage, IntPtr infMinusShiftRluLimit, IntPtr infLevels);
        }

		#endregion
	}
}
