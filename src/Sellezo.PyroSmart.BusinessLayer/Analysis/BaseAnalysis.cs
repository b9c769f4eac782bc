using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis
{
    /// <summary>
    /// Summary: This class is the super class for all the concrete implementation 
    ///          of any analysis approach.
    /// </summary>
    public abstract class BaseAnalysis : IAnalysis
    {
        public virtual IWellSetup ReadFromAssayDesignDocument(string path)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Summary: Performs the characterization of a pyrogram and stores the characterization
        ///          values to the IRun.
        /// </summary>
        /// <param name="run">The data object containing the pyrogram data</param>
        /// <param name="wellNr">The position of the well to be processed</param>
        public static bool CharacterizePyrogram(IRun run, int wellNr)
        {
            // A null run is reported as not characterized instead of throwing.
            if (run == null)
            {
                return false;
            }

            BusinessObjects.PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IWellData data = run.GetWellData(wellNr);
            // Without dispensations there is nothing to characterize, so the well is skipped and
            // false is returned.
            if (string.IsNullOrEmpty(data.GetDispensationOrderWithoutES())) 
            {
                return false;
            }
            PyrogramCharacterisationMethod method = new PyrogramCharacterisationMethod();
            // The last argument is an empty string, so characterization runs with no sequence to
            // analyse.
            PyrogramCharacterisationInData inData = new PyrogramCharacterisationInData(data.GetInstensities(), data.GetIntensityTimestamps(), data.GetDispensationMoments(), data.GetDispensationOrder(), string.Empty);
            PyrogramCharacterisationParameters parameters = new PyrogramCharacterisationParameters();
            // Any exception thrown by the method makes the call return false, and
            // the run keeps whatever characteristics it had before.
            try
            {
                IPyrogramCharacterisationMethodResult result = new PyrogramCharacterisationMethodResult();
                method.Run(inData, parameters, result);
                // result is created just above, so this check always passes; the values are
                // written back only if Run completes.
                if (result != null)
                {
                    run.SetPyrogramCharateristics(
                        wellNr,
                        result.SignalValues,
                        result.PeakAreas,
                        result.PeakWidths,
                        result.SignalToNoise,
                        result.BaselineOffset,
                        result.ReagentPeakHeight,
                        result.ReagentPeakArea,
                        result.ReagentPeakWidth,
                        result.ReagentPeakSignalToNoise,
                        result.ESNoise);
                }
            }
            catch 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs the characterization of all wells in a run without any characterization data 
        /// </summary>
        /// <param name="run">The data object containing the pyrogram data</param>
        public static bool CharacterizePyrograms(IRun run)
        {
            if (run == null)
            {
                return false;
            }

            int[] activeWells = run.GetActiveWells();
            double[] signal;
            double value;
            foreach (int wellNr in activeWells)
            {
                signal = run.GetSignalValues(wellNr);
                // A well with null signals counts as not yet characterized.
                if (signal != null)
                {
                    foreach (double s in signal)
                    {
                        value = Convert.ToDouble(s);
                        if (value != 0)
                        {
                            return false;
                        }
                    }
                }
            }

            // Characterization starts only after every well has passed the check, so the run is
            // never left partly updated by this method.
            foreach (int wellNr in activeWells)
            {
                CharacterizePyrogram(run, wellNr);
            }
            return true;
        }

        /// <summary>
        /// Summary: Calculates which of the dispensations that the user can set the 
        ///          blank limit for,
        /// </summary>
        /// <param name="s2a">Sequence to analyse</param>
        /// <param name="dispensationOrder">The analysis dispensation order</param>
        /// <returns>Returns an array of booleans corresponding to the dispensation order.
        /// Where every true in this array indicates a dispensation for which to set a 
        /// limit for the pass criteria regarding blank control.
        /// </returns>
        public static bool[] EnableDispensationsForSelectingBlankPassLimit(string s2a, string dispensationOrder)
        {
            // Every dispensation is enabled whatever s2a holds. The array length always equals the
            // dispensation order length, and a null order throws.
            int length = dispensationOrder.Length;
            bool[] result = new bool[length];

            for (int i = 0; i < length; i++)
            {
                result[i] = true;
            }
            return result;
        }

        /// <summary>
        /// Summary: Calculates which of the dispensations that the user can set the 
        ///          blank limit for,
        /// </summary>
        /// <param name="s2a">Sequence to analyse</param>
        /// <param name="dispensationOrder">The analysis dispensation order</param>
        /// <returns>Returns an array of booleans corresponding to the dispensation order.
        /// Where every true in this array indicates a dispensation for which to set a 
        /// limit for the check criteria regarding blank control.
        /// </returns>
        public static bool[] EnableDispensationsForSelectingBlankCheckLimit(string s2a, string dispensationOrder)
        {
            // This has the same rule as the pass limit: every dispensation is enabled, one entry
            // per dispensation.
            int length = dispensationOrder.Length;
            bool[] result = new bool[length];

            for (int i = 0; i < length; i++)
            {
                result[i] = true;
            }
            return result;
        }

        /// <summary>
        /// Cut out a certain piece of the dispensation order, and find the corresponding substring in the sequence.<para />
        /// </summary>
        /// <param name="dispOrder">The dispensation order from which the interval is selection</param>
        /// <param name="s2a">The sequence that corresponds to the dispOrder</param>
        /// <param name="start">Start point of the interval in dispOrder</param>
        /// <param name="length">The length of the interval in dispOrder</param>
        /// <returns>Start and length of a subsequence in s2a</returns>
        public static ValuePair<int, int> MapDispOrderStretchToS2A(string dispOrder, string s2a, int start, int length)
        {
            // The result pair is (start, length) in s2a. Any empty or unmappable stretch, or a
            // PyroSmartException, gives (0, 0).
            ValuePair<int, int> result;
            try
            {
                Sequence sequence = new Sequence(s2a);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispOrder);
                // The end is clamped to the histogram length, so a stretch running past the last
                // dispensation stops at the end.
                int end = Math.Min(start + length, theoreticalHistogram.Length);

                int beginPos = -1;
                int endPos = -1;

                // dispPos counts dispensations and seqBuilder collects the sequence of the regions
                // already passed. Its length is therefore the sequence offset of the current
                // region.
                int dispPos = 0;
                System.Text.StringBuilder seqBuilder = new System.Text.StringBuilder();

                foreach (SequenceRegion region in theoreticalHistogram.Regions)
                {
                    // The start lies inside this region's dispensations. For an in-phase region,
                    // the region's own dispensations and sequence are walked together to find how
                    // many sequence letters come before it.
                    if (start >= dispPos && start < dispPos + region.Length)
                    {
                        if (region is InPhaseRegion)
                        {
                            int sequencePos = 0;
                            string sequenceRepresentation = region.Representation;
                            string dispOrderRepresentation = region.DispensationOrder;

                            //Search through dispOrder to align with dispos
                            int subDisPos = start - dispPos;
                            for (int i = 0; i <= subDisPos; i++)
                            {
                                if (sequencePos >= sequenceRepresentation.Length)
                                {
                                    continue;
                                }
                                // Each dispensation consumes the run of matching sequence letters,
                                // so a homopolymer uses one dispensation. The walk stops at the
                                // start dispensation itself, so that letter is not counted.
                                while (dispOrderRepresentation[i] == sequenceRepresentation[sequencePos])
                                {
                                    if (i == subDisPos)
                                    {
                                        break;
                                    }
                                    ++sequencePos;
                                    if (sequencePos >= sequenceRepresentation.Length)
                                    {
                                        break;
                                    }
                                }
                            }

                            beginPos = seqBuilder.Length + sequencePos;
                        }
                        else
                        {
                            // A region that is not in phase cannot be aligned letter by letter, so
                            // the stretch starts at the first letter of the region.
                            beginPos = seqBuilder.Length;
                        }
                    }

                    // The end is exclusive. Example: region dispensations "ACG" with sequence "AG"
                    // and end 3 consume A, skip C, then consume G, which gives endPos = offset +
                    // 2.
                    if (end > dispPos && end <= dispPos + region.Length)
                    {
                        if (region is InPhaseRegion)
                        {
                            int sequencePos = 0;
                            string sequenceRepresentation = region.Representation;
                            string dispOrderRepresentation = region.DispensationOrder;

                            //Search through dispOrder to align with dispos
                            int subDisPos = end - dispPos;
                            for (int i = 0; i < subDisPos; i++)
                            {
                                if (sequencePos >= sequenceRepresentation.Length)
                                {
                                    continue;
                                }
                                while (dispOrderRepresentation[i] == sequenceRepresentation[sequencePos])
                                {
                                    ++sequencePos;
                                    if (sequencePos >= sequenceRepresentation.Length)
                                    {
                                        break;
                                    }
                                }
                            }

                            endPos = seqBuilder.Length + sequencePos;
                        }
                        else
                        {
                            // A region that is not in phase is included whole when the end falls
                            // inside it.
                            endPos = seqBuilder.Length + region.Representation.Length;
                        }
                    }

                    dispPos += region.Length;
                    seqBuilder.Append(region.Representation);
                }

                // If the start was never found, the end is discarded too, so the result falls back
                // to (0, 0).
                if (beginPos < 0)
                {
                    endPos = beginPos;
                }

                beginPos = Math.Max(beginPos, 0);
                endPos = Math.Max(endPos, 0);

                // An empty or reversed interval is never returned as a stretch.
                if (beginPos < endPos)
                {
                    result = new ValuePair<int, int>(beginPos, endPos - beginPos);
                    return result;
                }
                else
                {
                    result = new ValuePair<int, int>(0, 0);
                }
            }
            catch (Sellezo.PyroSmart.Exceptions.PyroSmartException)
            { 
                result = new ValuePair<int, int>(0, 0);
            }

            return result;
        }

        /// <summary>
        /// Cut out a certain piece of the sequence, and find the corresponding substring in the dispensation order.<para />
        /// </summary>
        /// <param name="dispOrder">The dispensation order from which the interval is selection</param>
        /// <param name="s2a">The sequence that corresponds to the dispOrder</param>
        /// <param name="start">Start point of the interval in sequence</param>
        /// <param name="length">The length of the interval in sequence</param>
        /// <returns>Start and length of a subsequence in the dispensation order</returns>
        public static ValuePair<int, int> MapS2AStretchToDispOrder(string dispOrder, string s2a, int start, int length)
        {
            // This is the inverse mapping. The result pair is (start, length) in the dispensation
            // order. An empty or unmappable stretch, or a PyroSmartException, gives (0, 0).
            ValuePair<int, int> result;

            try
            {
                Sequence sequence = new Sequence(s2a);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispOrder);
                // The end is clamped to the length of the histogram's sequence representation.
                int end = Math.Min(start + length, theoreticalHistogram.GetRepresentation().Length);

                int beginPos = -1;
                int endPos = -1;

                // sequencePos counts sequence letters and dispOrderBuilder collects the
                // dispensations of the regions already passed. Its length is the dispensation
                // offset of the current region.
                int sequencePos = 0;
                System.Text.StringBuilder dispOrderBuilder = new System.Text.StringBuilder();

                foreach (SequenceRegion region in theoreticalHistogram.Regions)
                {
                    if (start >= sequencePos && start < sequencePos + region.Representation.Length)
                    {
                        if (region is InPhaseRegion)
                        {
                            int disPos = FindDispOrderPosition(start, sequencePos, region);
                            beginPos = dispOrderBuilder.Length + disPos;
                        }
                        else
                        {
                            beginPos = dispOrderBuilder.Length;
                        }
                    }

                    if (end > sequencePos && end <= sequencePos + region.Representation.Length)
                    {
                        if (region is InPhaseRegion)
                        {
                            // The last included letter is end - 1. Its dispensation index plus 1
                            // gives an exclusive end.
                            int disPos = FindDispOrderPosition(end - 1, sequencePos, region);
                            endPos = dispOrderBuilder.Length + disPos + 1;
                        }
                        else
                        {
                            // A region that is not in phase contributes all of its dispensations
                            // when the end falls inside it.
                            endPos = dispOrderBuilder.Length + region.DispensationOrder.Length;
                        }
                    }

                    sequencePos += region.Representation.Length;
                    dispOrderBuilder.Append(region.DispensationOrder);
                }

                if (beginPos < 0)
                {
                    endPos = beginPos;
                }

                beginPos = Math.Max(beginPos, 0);
                endPos = Math.Max(endPos, 0);

                if (beginPos < endPos)
                {
                    result = new ValuePair<int, int>(beginPos, endPos - beginPos);
                    return result;
                }
                else
                {
                    result = new ValuePair<int, int>(0, 0);
                }
            }
            catch (Sellezo.PyroSmart.Exceptions.PyroSmartException)
            {
                result = new ValuePair<int, int>(0, 0);
            }

            return result;
        }

        /// <summary>
        /// Find position in dispensationOrder, from position start in sequence as position start + 1 in seqReg<para />
        /// </summary>
        /// <param name="start">Start point in the sequence</param>
        /// <param name="startPos">Start point of seqReg in the total sequence</param>
        /// <param name="seqReg">The sequence/dispensationOrder pair where the two orders are aligned</param>
        /// <returns>Relative position in the dispensation order</returns>
        private static int FindDispOrderPosition(int start, int startPos, SequenceRegion seqReg)
        {
            int i = 0;
            string sequenceRepresentation = seqReg.Representation;
            string dispOrderRepresentation = seqReg.DispensationOrder;

            //Search to align with dispos
            int subDisPos = start - startPos + 1;

            int dispOrderSize = dispOrderRepresentation.Length;
            for (int j = 0; j < dispOrderSize; ++j)
            {
                while (dispOrderRepresentation[j] == sequenceRepresentation[i])
                {
                    ++i;
                    // Running off the end of the sequence returns the current dispensation, which
                    // clamps positions past the region.
                    if (i == subDisPos || i >= sequenceRepresentation.Length)
                    {
                        return j;
                    }
                }
            }

            // If the target is never reached, 0 is returned, which is the same value as for the
            // region's first dispensation.
            return 0;
        }


        /// <summary>
        /// Summary: Calculates which of the dispensations that the user can set the 
        ///          non specific signal subtraction for,
        /// </summary>
        /// <param name="s2a">Sequence to analyse</param>
        /// <param name="dispensationOrder">The analysis dispensation order</param>
        /// <returns>Returns an array of booleans corresponding to the dispensation order.
        /// Where every true in this array indicates a dispensation for which to set a 
        /// value of the non specific signal subtraction.
        /// </returns>
        public static bool[] EnableDispensationsForNonSpecificSignalSubtraction(string s2a, string dispensationOrder)
        {
            // Every dispensation is enabled regardless of s2a, with one entry per dispensation
            // order letter.
            int length = dispensationOrder.Length;
            bool[] result = new bool[length];

            for (int i = 0; i < length; i++)
            {
                result[i] = true;
            }
            return result;
        }

        /// <summary>
        /// Create a list of pairs of floats that corresponds to the theoretical min and max peak heights for a <see cref="Sequence"/> and dispensation order.<para />
        /// </summary>
        /// <param name="sequenceToAnalyze">Needed to build a <see cref="TheoreticalHistogram"/> together with <paramref name="dispensationOrder"/></param>
        /// <param name="dispensationOrder">Needed to build a <see cref="TheoreticalHistogram"/> together with <paramref name="sequenceToAnalyze"/></param>
        /// <returns>A List of min and max theoretical ideal heights for each dispensation</returns>
        public static List<ValuePair<float, float>> GetTheoreticalPeakHeights(string sequenceToAnalyze, string dispensationOrder)
        {
            List<ValuePair<float, float>> result;
            try
            {
                Sequence sequence = new Sequence(sequenceToAnalyze);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);

                List<ValuePair<float, float>> listToUpdate = new List<ValuePair<float, float>>();
                // There is one (min, max) pair per dispensation, in histogram order.
                foreach (SequenceDispensation dispensation in theoreticalHistogram)
                {
                    listToUpdate.Add(dispensation.GetMinMaxIdealIntensity());
                }
                result = listToUpdate;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { 
                result = new List<ValuePair<float,float>>();
            }
            catch(Sellezo.PyroSmart.Exceptions.AnalysisException)
            {
                result = new List<ValuePair<float,float>>();
            }
            
            return result;
        }
        /// <summary>
        /// Find all dispensations with steps that changes from "inPhase" to "polymorphism"
        /// </summary>
        /// <param name="s2a">The sequence containing the dispensation order</param>
        /// <param name="dispensationOrder">Dispensation order with Elongation</param>
        /// <returns>Dispensations in dispensation order that are considered Polymorphisms</returns>
        public static List<int> PolymorphismsWithinDispensationOrder(string s2a, string dispensationOrder)
        {
            List<int> result;
            try
            {
                Sequence sequence = new Sequence(s2a);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);

                List<int> listToUpdate = new List<int>();
                // A region that holds a polymorphism adds the position of its first dispensation
                // in the whole order, once.
                foreach (SequenceRegion region in theoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSequence in region.Sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                        {
                            listToUpdate.Add(region.GetDispensationStartPosition());
                            break;
                        }
                    }
                }
                result = listToUpdate;

            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            {
                result = new List<int>();
            }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            {
                result = new List<int>();
            }
            return result;
        }

        #region protected construction and destruction
        /// <summary>
        /// Default constructor
        /// </summary>
        protected BaseAnalysis()
        {
        }
        #endregion
    }
}
