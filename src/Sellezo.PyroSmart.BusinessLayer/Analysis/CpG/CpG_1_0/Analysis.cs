using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Utilities;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    using Exceptions = Sellezo.PyroSmart.Exceptions;

    /// <summary>
    /// Initial CpG analysis method
    /// </summary>
    public class Analysis : BaseAnalysis, IApplicationAnalysisWithS2A
    {
        #region Private fields

        private const string _type = "CpG";
        private const int _majorVersion = 1;
        private const int _minorVersion = 0;

        #endregion Private fields

        #region Constructors

        /// <summary>
        /// Creates a new Analysis object
        /// </summary>
        public Analysis()
        { }

	    #endregion Constructors

        #region private static methods

        #region Dispensation validation

        /// <summary>
        /// Enables the dispensations in the dispensation order for the selection of dispensations that
        /// can be used as Normalization peaks
        /// </summary>
        /// <param name="s2a">Sequence to Analyze</param>
        /// <param name="dispensationOrder">The dispensation order to enable the dispensations for</param>
        /// <returns>Returns an array of bool values where an index value of true means that the dipensation on the corresponding
        /// position in the dispensatin order can be selected for a Normalization peak</returns>
        public static bool[] EnableDispensationsForSelectionAsNormalizationPeak(string s2a, string dispensationOrder)
        {
            // Every Enable... method returns an empty array when the sequence or the order is
            // rejected. Callers must accept a result of length 0 as well as one per dispensation.
            CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData();

            try
            {
                Sequence sequence = new Sequence(s2a);
                inData.TheoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                // The peak selection always uses the Q24 defaults, whatever the instrument type.
                CpGDetermineUseOfPeaksParameters analysisParam = new CpGDetermineUseOfPeaksParameters(new CpGDefaultParametersQ24());
                CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate(inData, analysisParam);

                return result.ScalePeaks;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { return new bool[0]; }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            { return new bool[0]; }
        }

        /// <summary>
        /// Enables the dispensations in the dispensation order for the selection of dispensations that
        /// can be used as reference peaks
        /// </summary>
        /// <param name="s2a">Sequence to Analyze</param>
        /// <param name="dispensationOrder">The dispensation order to enable the dispensations for</param>
        /// <returns>Returns an array of bool values where an index value of true means that the dipensation on the corresponding
        /// position in the dispensatin order can be selected for a Reference peak</returns>
        public static bool[] EnableDispensationsForSelectionAsReferencePeak(string s2a, string dispensationOrder)
        {
            try
            {
                CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData();
			    Sequence sequence = new Sequence(s2a);
                inData.TheoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                CpGDetermineUseOfPeaksParameters analysisParam = new CpGDetermineUseOfPeaksParameters(new CpGDefaultParametersQ24());
                CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate(inData, analysisParam);

                // Sized from ScalePeaks, so QualityPeaks is taken to have at least the same
                // length.
                bool[] enablePeaks = new bool[result.ScalePeaks.Length];
                for (int i = 0; i < enablePeaks.Length; i++)
                {
                    // A dispensation may serve as a reference peak when it qualifies either as a
                    // quality peak or as a scale peak.
                    enablePeaks[i] = (result.QualityPeaks[i] || result.ScalePeaks[i]);
                }

                return enablePeaks;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { return new bool[0]; }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            { return new bool[0]; }
        }

        /// <summary>
        /// Enables the dispensations in the dispensation order for the selection of dispensations that
        /// can be used as possible bisulfite controls
        /// </summary>
        /// <param name="s2a">Sequence to Analyze</param>
        /// <param name="dispensationOrder">The dispensation order to enable the dispensations for</param>
        /// <returns>Returns an array of bool values where an index value of true means that the dipensation on the corresponding
        /// position in the dispensatin order can be selected as a possible bisulfite control</returns>
        public static bool[] EnableDispensationsForSelectionAsPossibleBisulfiteControls(string s2a, string dispensationOrder)
        {
            try
            {
                CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData();
                Sequence sequence = new Sequence(s2a);
                inData.TheoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                CpGDetermineUseOfPeaksParameters analysisParam = new CpGDetermineUseOfPeaksParameters(new CpGDefaultParametersQ24());
                CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate(inData, analysisParam);

                return result.PossibleBisulfiteControlPositions;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { return new bool[0]; }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            { return new bool[0]; }
        }

        /// <summary>
        /// Enables the dispensations in the dispensation order for the selection of dispensations that
        /// can be used as Quality Peaks
        /// </summary>
        /// <param name="s2a">Sequence to Analyze</param>
        /// <param name="dispensationOrder">The dispensation order to enable the dispensations for</param>
        /// <returns>Returns an array of bool values where an index value of true means that the dipensation on the corresponding
        /// position in the dispensatin order can be selected as a Quality Peak</returns>
        public static bool[] EnableDispensationsForQualityPeak(string s2a, string dispensationOrder)
        {
            try
            {
                CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData();
                Sequence sequence = new Sequence(s2a);
                inData.TheoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                CpGDetermineUseOfPeaksParameters analysisParam = new CpGDetermineUseOfPeaksParameters(new CpGDefaultParametersQ24());
                CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate(inData, analysisParam);

                return result.QualityPeaks;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { return new bool[0]; }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            { return new bool[0]; }
        }

        /// <summary>
        /// Enables the dispensations in the dispensation order for the selection of dispensations that
        /// can be used as a bisulfite control
        /// </summary>
        /// <param name="s2a">Sequence to Analyze</param>
        /// <param name="dispensationOrder">The dispensation order to enable the dispensations for</param>
        /// <returns>Returns an array of bool values where an index value of true means that the dipensation on the corresponding
        /// position in the dispensatin order can be selected as a bisulfite control</returns>
        public static bool[] EnableDispensationsForSelectionAsBisulfiteTreatmentControl(string s2a, string dispensationOrder)
        {
            try
            {
                CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData();
                Sequence sequence = new Sequence(s2a);
                inData.TheoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                CpGDetermineUseOfPeaksParameters analysisParam = new CpGDetermineUseOfPeaksParameters(new CpGDefaultParametersQ24());
                CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate(inData, analysisParam);

                return result.BisulfiteTreatmentControls;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            { return new bool[0]; }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            { return new bool[0]; }
        }

        #endregion Dispensation validation

        #region Method parameter start values

        internal static bool[] NormalizationPeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
        }

        internal static bool[] NewNormalizationPeakValues(string s2a, string oldDispOrder,
                                                          string dispensationOrder, bool[] oldNormalizationPeaks)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }

            bool[] newNormalizationPeaks = EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
            // This is the same array as newNormalizationPeaks, not a copy, so the loop below
            // rewrites the freshly computed defaults in place.
            bool[] dispEnabledNormalizationPeaks = newNormalizationPeaks;

            if (oldNormalizationPeaks != null)
            {
                for (int i = 0; i < dispEnabledNormalizationPeaks.Length; i++)
                {
                    // Old choices are kept only over the common prefix where the old and new
                    // dispensation orders agree. At the first differing dispensation, or past the
                    // end of the old array, the loop stops and the rest keep the new defaults.
                    // Example: old "ATCG" and new "ATGG" keep positions 0 and 1 from the old
                    // choices and take defaults from position 2 on.
                    if ((oldNormalizationPeaks.Length <= i) || (oldDispOrder[i] != dispensationOrder[i]))
                    {
                        break;
                    }

                    // A user's earlier choice survives only where the new order still allows that
                    // dispensation as a normalization peak. A position that is not allowed is
                    // always false.
                    if (newNormalizationPeaks[i])
                    {
                        dispEnabledNormalizationPeaks[i] = oldNormalizationPeaks[i];
                    }
                    else
                    {
                        dispEnabledNormalizationPeaks[i] = false;
                    }
                }
            }

            return dispEnabledNormalizationPeaks;
        }

        internal static bool[] ReferencePeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectionAsReferencePeak(s2a, dispensationOrder);
        }

        internal static bool[] BisulfitTreatmentControlStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectionAsBisulfiteTreatmentControl(s2a, dispensationOrder);
        }

        internal static decimal[] NonSpecificSignalSubtractionStartValues(string s2a, string dispensationOrder)
        {
            int length = dispensationOrder.Length;

            decimal[] nonSpecificSignalSubtraction = new decimal[length];

            for (int i = 0; i < length; i++)
            {
                nonSpecificSignalSubtraction[i] = 0;
            }
            return nonSpecificSignalSubtraction;
        }

        internal static decimal[] NewNonSpecificSignalSubtractionValues(string s2a, string oldDispOrder,
                                                  string dispensationOrder, decimal[] oldNonSpecificSignalSubtractionValues)
        {

            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new decimal[0];
            }


            // Positions after the matching prefix are never written and keep the decimal default
            // of 0.
            int length = dispensationOrder.Length;
            decimal[] newSignalSubtraction = new decimal[length];

            for (int i = 0; i < length; i++)
            {
                // Stops at the first dispensation that differs from the old order or lies past the
                // old values, so only the common prefix keeps the user's subtraction values.
                if (oldNonSpecificSignalSubtractionValues.Length <= i || oldDispOrder[i] != dispensationOrder[i])
                {
                    break;
                }
                newSignalSubtraction[i] = 0;
                if (oldNonSpecificSignalSubtractionValues.Length > i)
                {

                    newSignalSubtraction[i] = oldNonSpecificSignalSubtractionValues[i];
                }
            }

            return newSignalSubtraction;
        }




        internal static bool[] QualityPeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForQualityPeak(s2a, dispensationOrder);
        }

        internal static bool[] NewQualityPeakValues(string s2a, string oldDispOrder,
                                                    string dispensationOrder, bool[] oldQualityPeaks)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }

            bool[] newQualityPeaks = EnableDispensationsForQualityPeak(s2a, dispensationOrder);
            bool[] dispEnabledQualityPeaks = newQualityPeaks;

            if (oldQualityPeaks != null)
            {
                for (int i = 0; i < dispEnabledQualityPeaks.Length; i++)
                {
                    // Same prefix rule as for normalization peaks: only leading dispensations that
                    // are unchanged keep the old quality peak choices.
                    if ((oldQualityPeaks.Length <= i) || (oldDispOrder[i] != dispensationOrder[i]))
                    {
                        break;
                    }

                    if (oldQualityPeaks.Length > i)
                    {
                        if (newQualityPeaks[i])
                        {
                            dispEnabledQualityPeaks[i] = oldQualityPeaks[i];
                        }
                        else
                        {
                            dispEnabledQualityPeaks[i] = false;
                        }
                    }
                }
            }

            return dispEnabledQualityPeaks;
        }

        internal static bool[] NewBisulfiteTreatmentControls(string s2a, string oldDispOrder,
                                                             string dispensationOrder, bool[] oldBisulfiteTreatmentControls)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }

            bool[] newBisulfiteTreatmentControls = EnableDispensationsForSelectionAsBisulfiteTreatmentControl(s2a, dispensationOrder);
            bool[] dispEnabledBisulfiteTreatmentControls = newBisulfiteTreatmentControls;

            if (oldBisulfiteTreatmentControls != null)
            {
                for (int i = 0; i < dispEnabledBisulfiteTreatmentControls.Length; i++)
                {
                    // Same prefix rule: bisulfite controls are carried over only while the old and
                    // new orders match position by position.
                    if ((oldBisulfiteTreatmentControls.Length <= i) || (oldDispOrder[i] != dispensationOrder[i]))
                    {
                        break;
                    }

                    if (oldBisulfiteTreatmentControls.Length > i)
                    {
                        if (newBisulfiteTreatmentControls[i])
                        {
                            dispEnabledBisulfiteTreatmentControls[i] = oldBisulfiteTreatmentControls[i];
                        }
                        else
                        {
                            dispEnabledBisulfiteTreatmentControls[i] = false;
                        }
                    }
                }
            }

            return dispEnabledBisulfiteTreatmentControls;
        }

        internal static bool[] BlankPassLimitStartValues(string s2a, string dispensationOrder)
        {
            int length = dispensationOrder.Length;
            bool[] blankPassLimits = new bool[length];
            for (int i = 0; i < length; i++)
            {
                blankPassLimits[i] = true;
            }
            return blankPassLimits;
        }

        internal static bool[] BlankCheckLimitStartValues(string s2a, string dispensationOrder)
        {
            int length = dispensationOrder.Length;
            bool[] blankCheckLimits = new bool[length];
            for (int i = 0; i < length; i++)
            {
                blankCheckLimits[i] = true;
            }
            return blankCheckLimits;
        }

        #endregion Method parameter start values

        #region General Application Parameters

        /// <summary>
        /// Gets a value indicating if high signal before start of sequencing should be ignored
        /// </summary>
        public static bool IgnoreHighPreSequencingSignalStartValue
        {
            get
            {
                // Every system type other than PririRaQ24 falls back to the ID parameter set.
                if (!(SystemSettings.Value.SystemType == SystemType.PririRaQ24))
                {
                    return GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal;
                }
                else
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal;
                }

            }
        }

        /// <summary>
        /// Gets if warnings should be included into the Any Message list when an analysis has
        /// completed
        /// </summary>
        public static bool SaveIgnoredWarningsStartValue
        {
            get
            {
                if (!(SystemSettings.Value.SystemType == SystemType.PririRaQ24))
                {
                    return GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings;
                }
                else
                {
                    return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings;
                }

            }
        }

        /// <summary>
        /// Gets a value indicating if a low overall signal to noise ratio should result in an
        /// error
        /// </summary>
        public static bool IgnoreLowSignalToNoiseRatioStartValue
        {
            get
            {
                if (!(SystemSettings.Value.SystemType == SystemType.PririRaQ24))
                {
                    return GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio;
                }
                else
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio;

                }
            }
        }

        /// <summary>
        /// Gets a value indicating if a high intensity peak directly after the substrate
        /// should result in an error
        /// </summary>
        public static bool IgnoreInitialBaselineDriftStartValue
        {
            get
            {
                if (!(SystemSettings.Value.SystemType == SystemType.PririRaQ24))
                {
                    return GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift;
                }
                else
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating if possible dispensation errors should result in an
        /// error
        /// </summary>
        public static bool IgnorePossibleDispensationErrorsStartValue
        {
            get
            {
                if (!(SystemSettings.Value.SystemType == SystemType.PririRaQ24))
                {
                    return GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors;
                }
                else
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors;
                }

            }
        }

        /// <summary>
        /// Gets a value indicating if wide peaks should result in an error
        /// </summary>
        public static bool IgnoreWidePeaksStartValue
        {
            get
            {
                if (!(SystemSettings.Value.SystemType == SystemType.PririRaQ24))
                {
                    return GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks;
                }
                else
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks;
                }
            }
        }

        #endregion General Application Parameters

        #region Application Specific parameters

        // General analysis parameters

        /// <summary>
        /// Gets the limit for the target detection level, used in determine
        /// use of peaks scale and quality peaks analysis step
        /// </summary>
        public static decimal TemplateLimitSignalToNoiseStartValue
        {
            get
            {

                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                return par.SignalToNoise_TemplateLimit;
            }
        }

        /// <summary>
        /// Gets the limit for the target detection level, used in the sequence quality
        /// analysis step
        /// </summary>
        public static decimal PolymorphismPassedLimitSignalToNoiseStartValue
        {
            get
            {
                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                return par.SignalToNoise_PolymorphismCheckLimit;
            }
        }

        /// <summary>
        /// Gets the limit for the target detection level, used in the sequence quality
        /// analysis step
        /// </summary>
        public static decimal PolymorphismCheckedSignalToNoiseStartValue
        {
            get
            {
                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                return par.SignalToNoise_PolymorphismFailedLimit;
            }
        }

        /// <summary>
        /// Stringency Level for the analysis.
        /// </summary>
        public static StringencyLevel StringencyLevelStartValue
        {
            get
            {
                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                return par.StringencyLevel;
            }
        }

        // Quality analysis parameters

        public static StringencyValue CpGPatternStringencyStartValue
        {
            get
            {
                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                // The Pririra stringency level always forces OnlyPerfect. Other levels are
                // converted through the wrapper.
                if (par.StringencyLevel == StringencyLevel.Pririra)
                {
                    return StringencyValue.OnlyPerfect;
                }
                else
                {
                    return CpG_1_0_Wrapper.ToStringencyValue(
                        CpG_1_0_Wrapper.ToStringencyValue(CpG_1_0_Wrapper.ToStringencyLevel(par.StringencyLevel)));
                }
            }
        }

        public static StringencyValue CpGSumStringencyStartValue
        {
            get
            {
                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                if (par.StringencyLevel == StringencyLevel.Pririra)
                {
                    return StringencyValue.OnlyPerfect;
                }
                else
                {
                    return CpG_1_0_Wrapper.ToStringencyValue(
                        CpG_1_0_Wrapper.ToStringencyValue(CpG_1_0_Wrapper.ToStringencyLevel(par.StringencyLevel)));
                }
            }
        }

        // Bisulfit analysis parameters

        public static decimal GetApeakReductionFactorStartValue(Sellezo.PyroSmart.Utils.Instrument.SystemType systemType)
        {

            // Only PririRaID and PririRaQ24 have stored defaults. Any other system type throws,
            // so callers that pass SystemSettings must run on one of these two.
            switch (systemType)
            {
                case SystemType.PririRaID:
                    // The stored setting is converted to decimal by way of double.
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor);
                case SystemType.PririRaQ24:
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor);
                default:
                    throw new Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }

        }

        public static decimal GetRLUCutOffCheckValueStartValue(Sellezo.PyroSmart.Utils.Instrument.SystemType systemType)
        {

            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)(double)CpGUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit;
                case SystemType.PririRaQ24:
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit);
                default:
                    throw new Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }

        }

        public static decimal GetRLUCutOffFailedValueStartValue(Sellezo.PyroSmart.Utils.Instrument.SystemType systemType)
        {

            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)(double)CpGUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit;
                case SystemType.PririRaQ24:
                    return (decimal)(double)((CpGUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit));
                default:
                    throw new Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }

        }

        public static decimal GetBisulfiteTreatmentControlCheckLevelStartValue(Sellezo.PyroSmart.Utils.Instrument.SystemType systemType)
        {

            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlCheckLimit);
                case SystemType.PririRaQ24:
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlCheckLimit);
                default:
                    throw new Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        public static decimal GetBisulfiteTreatmentControlFailedLevelStartValue(Sellezo.PyroSmart.Utils.Instrument.SystemType systemType)
        {

            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlFailLimit);
                case SystemType.PririRaQ24:
                    return (decimal)((double)CpGUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlFailLimit);
                default:
                    throw new Exceptions.PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// Returns 0 for any number of sites, so by default no checked or failed site is tolerated
        /// for a passed quality.
        /// </summary>
        public static int MaximalNrFailedOrCheckForPassedQualityStartValue(int nrSites)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 for any number of sites.
        /// </summary>
        public static int MaximalNrFailedForCheckQualityStartValue(int nrSites)
        {
            return 0;
        }

        // Dispensation order generation parameters

        /// <summary>
        /// Gets or sets the shortest number of dispensations between blanks
        /// </summary>
        public static int MinNrOfDispensationsBetweenBlanks
        {
            get
            {
                return CpGUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
            }
            // Setting the value saves the user-scoped settings immediately.
            set
            {
                CpGUserScopedDispensationSpecificParameters param = CpGUserScopedDispensationSpecificParameters.Value;
                param.ShortestDistanceBetweenBlanks = value;
                param.Save();
            }
        }

        /// <summary>
        /// Gets or sets the preferred blank order for a Forward strand analysis
        /// </summary>
        public static string PreferredForwardBlankOrder
        {
            get
            {
                return CpGUserScopedDispensationSpecificParameters.Value.PreferredForwardBlankOrder;
            }
            set
            {
                CpGUserScopedDispensationSpecificParameters param = CpGUserScopedDispensationSpecificParameters.Value;
                param.PreferredForwardBlankOrder = value;
                param.Save();
            }
        }

        /// <summary>
        /// Gets or sets the preferred blank order for a reversed strand analysis
        /// </summary>
        public static string PreferredReverseBlankOrder
        {
            get
            {
                return CpGUserScopedDispensationSpecificParameters.Value.PreferredReverseBlankOrder;
            }
            set
            {
                CpGUserScopedDispensationSpecificParameters param = CpGUserScopedDispensationSpecificParameters.Value;
                param.PreferredReverseBlankOrder = value;
                param.Save();
            }
        }

        #endregion Application specific parameters

        #region private methods

        /// <summary>
        /// Returns the running indices, counted over all regions in order, of polymorphisms marked
        /// for analysis. An invalid sequence or order gives an empty list.
        /// </summary>
        public static List<int> AnalyzablePolymorphsism(string s2a, string dispensationOrder)
        {
            try
            {
                Sequence sequence = new Sequence(s2a);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                // Validation throws on an invalid histogram, which the catch blocks below turn
                // into an empty list.
                theoreticalHistogram.Validate(new CpGTheoreticalHistogramConstraint());
                List<int> analyzeablePolImds = new List<int>();

                int numPolymorphism = 0;
                foreach (SequenceRegion region in theoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSequence in region.Sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                        {
                            if ((subSequence as Polymorphism).Analyze)
                            {
                                analyzeablePolImds.Add(numPolymorphism);
                            }
                            // The counter advances for every polymorphism, analysed or not, so the
                            // indices match the polymorphism numbering of the whole sequence.
                            numPolymorphism++;
                        }
                    }
                }
                return analyzeablePolImds;
            }
            catch (Sellezo.PyroSmart.Exceptions.InvalidSequenceException)
            {
                return new List<int>();
            }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// Gets a value indicating the low limit for normal methylated CpG values
        /// </summary>
        /// <returns>Returns the low limit for normal methylated CpG values</returns>
        public static decimal LowNormalMethylationStartValue
        {
            get
            {

                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                return par.LowNormalMethylationValue;
            }
        }

        /// <summary>
        /// Gets a value indicating the high limit for normal methylated CpG values
        /// </summary>
        /// <returns>Returns the high limit for normal methylated CpG values</returns>
        public static decimal HighNormalMethylationStartValue
        {
            get
            {

                CpGAnalysis_1_0_Settings par = CpGAnalysis_1_0_Settings.Value;
                return par.HighNormalMethylationValue;
            }
        }

        /// <summary>
        /// Returns the start values of the Polymorphisms to be included in the analsis
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <returns>Returns an array of boolean values where a true value means that the position
        /// from the polymorphism annotations that should be ankalyzed</returns>
        public static bool[] AnalyzePolymorphismsStartValues(string s2a)
        {
            // A null sequence gives a null setup and therefore an empty array.
            ICpGWellAnalysisSetup analysisSetup = NewSetup(s2a);
            if (analysisSetup != null)
            {
                return AnalyzePolymorphismsStartValues(NewSetup(s2a));
            }
            return new bool[0];
        }

        /// <summary>
        /// Returns the start values of the Polymorphisms to be included in the analsis
        /// </summary>
        /// <param name="setup">The analysis setup containing the sequence to analyze</param>
        /// <returns>Returns an array of boolean values where a true value means that the position
        /// from the polymorphism annotations that should be ankalyzed</returns>
        public static bool[] AnalyzePolymorphismsStartValues(ICpGWellAnalysisSetup setup)
        {
            int nrPolymorphisms = setup.GetTotalNrPolymorphisms();

            bool[] analyzePolymorphism = new bool[nrPolymorphisms];

            for (int i = 0; i < analyzePolymorphism.Length; i++)
            {
                // Every polymorphism starts as not analysed. Only the SNP rule below can switch
                // one on.
                analyzePolymorphism[i] = false;
            }

            int nrRegions = setup.GetNrRegions();
            for (int region = 0; region < nrRegions; region++)
            {
                int[] indexPol = setup.GetIndexesForPolymorphismsInRegion(region);

                for (int i = 0; i < indexPol.Length; i++)
                {
                    // Several polymorphisms in one region are cleared here. A SNP with exactly two
                    // alleles is still enabled, because that check comes after this one.
                    if (indexPol.Length > 1)
                    {
                        analyzePolymorphism[indexPol[i]] = false;
                    }
                    if (setup.GetPolymorphismType(indexPol[i]) == PolymorphismType.AQ_Reference)
                    {
                        analyzePolymorphism[indexPol[i]] = false;
                    }
                    if (setup.GetPolymorphismType(indexPol[i]) == PolymorphismType.AQ_SNP)
                    {
                        // Only SNPs with exactly two alleles are analysed by default.
                        if (setup.GetPolymorphismAlleles(indexPol[i]).Length != 2)
                        {
                            analyzePolymorphism[indexPol[i]] = false;
                        }
                        else
                        {
                            analyzePolymorphism[indexPol[i]] = true;
                        }
                    }
                }
            }
            return analyzePolymorphism;
        }

        #endregion private methods

        #region public static methods

        /// <summary>
        /// Validate a dispensation order
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <param name="dispensationOrder">The dispensation order to validate</param>
        /// <returns>Returns true if the dispensation order is valid, else returns false</returns>
        public static bool ValidateDispensationOrder(string s2a, string dispensationOrder)
        {
            ConstraintError error;
            return ValidateDispensationOrder(s2a, dispensationOrder, out error);
        }

        /// <summary>
        /// Validate a dispensation order
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <param name="dispensationOrder">The dispensation order to validate</param>
        /// <param name="error">An out parameter containing an error if the validation fails or null otherwise</param>
        /// <returns>Returns true if the dispensation order is valid, else returns false</returns>
        public static bool ValidateDispensationOrder(string s2a, string dispensationOrder, out ConstraintError error)
        {

            // Dispensation orders are always validated against the Q24 defaults.
            CpGDefaultParametersQ24 cpgDefParQ24 = new CpGDefaultParametersQ24();
            CpGDispensationOrderGenerationParameters param = new CpGDispensationOrderGenerationParameters(cpgDefParQ24);
            CpGDispensationOrderGenerationAnalysis analysis = new CpGDispensationOrderGenerationAnalysis();

            return analysis.ValidateDispOrder(s2a, dispensationOrder, param, out error);
        }

        /// <summary>
        /// Validate a sequence to analyze
        /// </summary>
        /// <param name="s2a">The sequence to validate</param>
        /// <returns>Returns true if the sequence to analyze is valid, else returns false</returns>
        public static bool ValidateS2A(string s2a)
        {
            ConstraintError error;
            return ValidateS2A(s2a, out error);
        }

        /// <summary>
        /// Validate a sequence to analyze
        /// </summary>
        /// <param name="s2a">The sequence to validate</param>
        /// <param name="error">The error if the validation fails or null otherwise</param>
        /// <returns>Returns true if the sequence to analyze is valid, else returns false</returns>
        public static bool ValidateS2A(string s2a, out ConstraintError error)
        {
            // Any exception while building or validating the sequence yields false. error then
            // keeps the empty instance created here.
            error = new ConstraintError();
            try
            {
                Sequence seq = new Sequence(s2a);
                return seq.Validate(out error,
                                    new CpGAllelesConstraint(),
                                    new CpGSequenceConstraint());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Analyze a specific well in a run
        /// </summary>
        /// <param name="run">The Run to analyze</param>
        /// <param name="wellNr">The well to analyze</param>
        /// <param name="wellAS">The settings to use for the analysis</param>
        /// <returns>Returns True if the analysis suceeded, else False</returns>
        public static bool AnalyzeWell(IRun run, int wellNr, ICpGWellAnalysisSetup wellAS)
        {
            // A missing run or setup counts as a failed analysis rather than an exception.
            if (run == null || wellAS == null)
            {
                return false;
            }

            IWellData wellData = run.GetWellData(wellNr);

            // Check that the disp order of the iwellData matches the disporder
            // Then perform the analysis
            if (!wellAS.GetDispOrder().StartsWith(wellData.GetDispensationOrderWithoutES()))
            {
                return false;
            }

            CpGAnalysisMethod analysisMethod = new CpGAnalysisMethod();

            CpGAnalysisInData aqInData = new CpGAnalysisInData(wellData.GetInstensities(),
                wellData.GetIntensityTimestamps(),
                wellData.GetDispensationMoments(),
                wellData.GetDispensationOrder(),
                wellAS.GetS2A());

			CpGAnalysisParameters analysisParam;
			// Only Q24 runs get the Q24 defaults. Every other instrument type uses the ID
			// defaults.
			if (run.InstrumentType == SystemType.PririRaQ24)			
				analysisParam = new CpGAnalysisParameters(new CpGDefaultParametersQ24());
			else
				analysisParam = new CpGAnalysisParameters(new CpGDefaultParametersID());

            analysisParam.RunName = run.Name;
            analysisParam.WellNr = wellNr;
            analysisParam.AnalyzePolymorphismIndices = wellAS.GetAnalyzePolymorphisms();
            // Decimal settings from the setup are converted to double for the analysis method.
            analysisParam.APeakReductionFactor = (double)wellAS.APeakReductionFactor;
            analysisParam.RLUCutOffLimits = new ValuePair<double, double>(
                (double)wellAS.RLUCutOffCheckValue, (double)wellAS.RLUCutOffFailedValue);
            analysisParam.BisulfiteConversionControlLimits = new ValuePair<double, double>(
                (double)wellAS.BisulfiteTreatmentControlCheckLevel, (double)wellAS.BisulfiteTreatmentControlFailedLevel);
            analysisParam.UserDefinedQualityPeaks = wellAS.QualityPeak;
            analysisParam.UserDefinedScalePeaks = wellAS.NormalizationPeaks;
            analysisParam.UserDefinedBisulfiteControls = wellAS.BisulfiteTreatmentControls;
            analysisParam.NormalizationDeviationStringencyLevel = wellAS.CpGSumDistanceStringencyValue;
            analysisParam.PatternDeviationStringencyLevel = wellAS.CpGPatternDistanceStringencyValue;
            analysisParam.NonSpecificSignalSubstraction = ConvertArray.ToDoubleArray(wellAS.NonSpecificSignalSubtraction);

            ICpGAnalysisMethodResult analysisResult = new CpGAnalysisMethodResult();

            analysisMethod.Run(aqInData, analysisParam, analysisResult);
            IPyrogramCharacterisationMethodResult pyroTemp = analysisResult;

            if (pyroTemp != null)
            {
                // Pyrogram characteristics are stored only when all four arrays are present. The
                // scalar values are passed along with them.
                if ((pyroTemp.SignalToNoise != null) &&
                    (pyroTemp.SignalValues != null) &&
                    (pyroTemp.PeakAreas != null) &&
                    (pyroTemp.PeakWidths != null) )
                {
                    run.SetPyrogramCharateristics(wellNr, pyroTemp.SignalValues, pyroTemp.PeakAreas,
                        pyroTemp.PeakWidths, pyroTemp.SignalToNoise, pyroTemp.BaselineOffset, pyroTemp.ReagentPeakHeight,
						pyroTemp.ReagentPeakArea, pyroTemp.ReagentPeakWidth, pyroTemp.ReagentPeakSignalToNoise, pyroTemp.ESNoise);
                }
            }

            if (analysisResult != null)
            {
                // This call overwrites wellAS's dispensation order with the well's recorded order,
                // so the caller's setup object is changed too.
                ICpGWellAnalysisResult cpgResult = TransferAnalysisResult(analysisResult, wellAS, wellData.GetDispensationOrderWithoutES());

                run.AddWellAnalysisResult(wellNr, cpgResult);
                // The setup is stored only after a result has been added for the well.
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, string.Empty);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Analyze a specific well in a run
        /// </summary>
        /// <param name="run">The Run to analyze</param>
        /// <param name="wellNr">The well to analyze</param>
        /// <returns>Returns True if the analysis suceeded, else False</returns>
        public static bool AnalyzeWellWithDefaultSetup(IRun run, int wellNr)
        {
            if (run == null)
            {
                return false;
            }
            IWellSetup setup = run.GetWellSetup(wellNr);
            // The analysis setup is read from the run.
            ICpGWellAnalysisSetup wellAS = GetWellAnalysisSetup(run, wellNr);
            if (wellAS == null)
            {
                return false;
            }

            return AnalyzeWell(run, wellNr, wellAS);
        }

        /// <summary>
        /// Inserts a bisulfite treatment control on the given position in the dispensation order
        /// </summary>
        /// <param name="sequence">The sequens to analyze</param>
        /// <param name="dispensationOrder">The dispensation order to insert the bisulfite controll into</param>
        /// <param name="dispIdx">The position in the dispensation order where the bisulfite controll should be inserted</param>
        /// <returns>Returns the dispensation order with a bisulfite treatment control inserted</returns>
        /// <throws>Throws a ValidationFailed exception from the Validate method if the parameters are invalid</throws>
        public static string InsertBisulfiteTreatmentControl(string sequence,
            string dispensationOrder, int dispIdx)
        {
            // A null or empty order is returned unchanged, without building a sequence.
            if (string.IsNullOrEmpty(dispensationOrder))
            {
                return dispensationOrder;
            }
            CpGDispensationOrderGenerationParameters param =
                new CpGDispensationOrderGenerationParameters(new CpGDefaultParametersQ24());
            return CpGDispensationOrderGenerationAnalysis.InsertBisulfiteTreatmentControl(
                new Sequence(sequence), dispensationOrder, dispIdx, param);
        }

        /// <summary>
        /// Removes a bisulfite treatment control on the given position in the dispensation order
        /// </summary>
        /// <param name="sequence">The sequens to analyze</param>
        /// <param name="dispensationOrder">The dispensation order</param>
        /// <param name="dispIdx">The position in the dispensation order where a bisulfite controll is stored that should be removed</param>
        /// <returns>Returns the dispensation order with a bisulfite treatment control removed</returns>
        /// <throws>Throws a ValidationFailed exception from the Validate method if the parameters are invalid</throws>
        public static string RemoveBisulfiteTreatmentControl(string sequence,
            string dispensationOrder, int dispIdx)
        {
            if (string.IsNullOrEmpty(dispensationOrder))
            {
                return dispensationOrder;
            }
            CpGDispensationOrderGenerationParameters param =
                new CpGDispensationOrderGenerationParameters(new CpGDefaultParametersQ24());
            return CpGDispensationOrderGenerationAnalysis.RemoveBisulfiteTreatmentControl(
                new Sequence(sequence), dispensationOrder, dispIdx, param);
        }

        /// <summary>
        /// Analyzes all active wells in a plate with default setup
        /// </summary>
        /// <param name="run">The run</param>
        public static void AnalyzeAllWellsInThePlateWithDefaultSetup(IRun run)
        {
            // Only active wells are analysed.
            int[] fullCells = run.GetActiveWells();
            foreach (int i in fullCells)
            {
                try
                {
                    // An exception in one well is swallowed, so the remaining wells are still
                    // analysed. The failing well gets no new result.
                    AnalyzeWellWithDefaultSetup(run, i);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Calculates the overall quality for an analysis
        /// </summary>
        /// <param name="overallQuality">The overall quality for the analysis</param>
        /// <param name="qualities">The qualities to compare</param>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The maximum number of checked or failed qualities allowed for a passed quality</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximum number of failed qualities allowed before the overall quality is set to failed</param>
        /// <returns>Returns the overall qualiyt for an analysis</returns>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities,
            int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
        {

            return VariablePositionAnalysisMethodResult.GetTotalQuality(overallQuality, qualities,
                maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality);
        }

        #endregion public static methods

        #region Internal static conversion methods

        /// <summary>
        /// Transfers an ICpGAnalysisMethodResult to an ICpGWellAnalysisResult.
        /// </summary>
        /// <param name="result">The result to transfer</param>
        /// <returns>Returns an ICpGWellAnalysisResult</returns>
        private static ICpGWellAnalysisResult TransferAnalysisResult(ICpGAnalysisMethodResult result, ICpGWellAnalysisSetup wellAS, string realDispOrder)
        {
            // make sure the result can use the same dispOrder as the well analysis setup by setting them
            // equal here.
            wellAS.SetDispOrder(realDispOrder);

            // create a well analysis using the parameters from the well analysis setup
            CpGWellAnalysisResult retResult = new CpGWellAnalysisResult(wellAS);

            retResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            retResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            retResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            retResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            retResult.MethodName = result.AnalysisMethodName;

            // Quality is set for each analysed site. A methylation level is set only when the site
            // result is a CpG result.
            List<int> analyzedIndices = result.GetAnalyzedCpGIndices();
            foreach (int index in analyzedIndices)
            {
                PolymorphismAnalysisResult polyResult = result.GetSiteResult(index);
                retResult.SetPolymorphismQuality(index, polyResult.Quality.Quality);
                if (polyResult is CpGAnalysisResult)
                {
                    retResult.SetSiteMethylation(index, (polyResult as CpGAnalysisResult).MethylationLevel);
                }


            }
            for (int i = 0; i < result.GetNrOfRegions(); i++)
            {
                decimal[] signals = result.GetRegionCompensatedTheoreticalHistograms(i);
                // Regions with no compensated signals get neither peak heights nor region
                // warnings.
                if (signals.Length > 0)
                {
                    retResult.SetCompensatedTheoreticalPeakHaightsInRegion(i, signals);
                    List<Warning> warnings = result.GetRegionWarnings(i);
                    foreach (Warning warning in warnings)
                    {
                        retResult.AddWarning(i, warning.Message, warning.Severity, warning.Type);
                    }

                }
            }

            // Overall quality depends on the setup's limits for checked and failed sites, which
            // default to 0.
            retResult.SetOverallQuality(result.GetTotalQuality(
                wellAS.MaximalNrCheckedOrFailedForPassedQuality, wellAS.MaximalNrFailedForCheckedQuality));

            List<Warning> totalWarnings = result.GetOverallWarnings();
            foreach (Warning warning in totalWarnings)
            {
                retResult.AddWarning(warning.Message, warning.Severity, warning.Type);
            }
            return retResult;
        }

        /// <summary>
        /// Generates a dispensation order from a sequence to analyze using the
        /// dispensation order gnereation method
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <returns>Returns the dispensation order</returns>
        public static string GenerateDispensationOrder(string s2a)
        {
            // A null or empty sequence gives an empty order without validation.
            if (s2a == null || s2a == string.Empty)
            { return string.Empty; }

            Sequence sequence = new Sequence(s2a);
            sequence.Validate(new CpGAllelesConstraint(), new CpGSequenceConstraint());

            CpGDispensationOrderGenerationParameters param =
                new CpGDispensationOrderGenerationParameters(new CpGDefaultParametersQ24());
            // The user-scoped blank settings replace the Q24 defaults for generation.
            param.ShortestDistanceBetweenBlanks = MinNrOfDispensationsBetweenBlanks;
            param.PreferredForwardBlankOrder = PreferredForwardBlankOrder;
            param.PreferredReverseBlankOrder = PreferredReverseBlankOrder;

            CpGDispensationOrderGenerationInData inData = new CpGDispensationOrderGenerationInData(sequence);
            CpGDispensationOrderGenerationAnalysis analysis = new CpGDispensationOrderGenerationAnalysis();
            try
            {
                // A generation failure of the dispensation-order kind gives an empty string. Other
                // exceptions propagate.
                CpGDispensationOrderGenerationResult result = analysis.Calculate(inData, param);
                return result.DispensationOrder;
            }
            catch (Sellezo.PyroSmart.Exceptions.DispensationOrderException)
            { return string.Empty; }
        }

        /// <summary>
        /// Creates a new Well analysis setup for this application from a sequence to analyze
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <returns>Returns a new IWellAnalysis setup</returns>
        public ICpGWellAnalysisSetup NewCpGWellAnalysisSetup(string s2a)
        {
            // Empty and null sequences both give null here, while NewSetup returns null only for
            // null.
            if (s2a == null || s2a == string.Empty)
            { return null; }
            return new CpGWellAnalysisSetup(s2a);
        }

        /// <summary>
        /// Reads a well setup from a ADS-file
        /// </summary>
        /// <param name="path">The path to the ADS-file</param>
        /// <returns>Returns a new WellSetup extracted from the ADS-file</returns>
        public override IWellSetup ReadFromAssayDesignDocument(string path)
        {
            System.Xml.XmlTextReader reader = null;
            if (!System.IO.File.Exists(path))
            {
                reader = null;
                return null;
            }
            string currentLine = string.Empty;

            reader = new System.Xml.XmlTextReader(path);
            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            // With no resolver, the reader does not fetch external resources referenced by the
            // file.
            reader.XmlResolver = null;
            try
            {
                WellSetupBO newEntry = null;
                int sequenceCounter = 0;
                //Stores all sequences to analyze from the XML file into a structure.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case "CpGSequence":
                                    // Only a CpGSequence element directly under the root is
                                    // scanned. Its Sequence value is read and not kept.
                                    if (reader.Depth == 1)
                                    {
                                        while (reader.Read())
                                        {
                                            if (reader.NodeType == System.Xml.XmlNodeType.Element &&
                                            reader.Depth == 4 &&
                                            reader.Name == "Sequence")
                                            {
                                                string stringvalue = reader.ReadElementContentAsString();
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case "Entry":
                                    // Only an Entry directly under the root is read. The method
                                    // returns after the first such Entry.
                                    if (reader.Depth == 1)
                                    {
                                        newEntry = new WellSetupBO();
                                        // Limits each entry to one analysis setup taken from its
                                        // first Sequence element.
                                        sequenceCounter = 0;
                                        while (reader.Read() && reader.Depth > 1)
                                        {
                                            ICpGWellAnalysisSetup newEntryAnalysisSetup;
                                            string polyName;
                                            int polyIndex;
                                            ICpGWellAnalysisSetup compentry;

                                            if (reader.NodeType == System.Xml.XmlNodeType.Element &&
                                                reader.Depth == 2 &&
                                                reader.Name == "EntryId")
                                            {
                                                newEntry.Name = reader.ReadElementContentAsString();
                                            }

                                            if (reader.NodeType == System.Xml.XmlNodeType.Element &&
                                                reader.Depth == 2 &&
                                                reader.Name == "Notes")
                                            {
                                                newEntry.Note = reader.ReadElementContentAsString();
                                            }

                                            // Later Sequence elements in the same entry are
                                            // ignored, because sequenceCounter is already 1.
                                            if (reader.NodeType == System.Xml.XmlNodeType.Element &&
                                            reader.Depth == 4 &&
                                            reader.Name == "Sequence" && sequenceCounter < 1)
                                            {
                                                sequenceCounter++;
                                                newEntryAnalysisSetup = NewSetup(reader.ReadElementContentAsString());
                                                newEntry.AddOrReplaceWellAnalysisSetup(newEntryAnalysisSetup);
                                            }

                                            if (reader.NodeType == System.Xml.XmlNodeType.Element &&
                                                reader.Depth == 4 &&
                                                reader.Name == "PositionName")
                                            {
                                                polyName = string.Empty;
                                                polyIndex = -1;
                                                // The position index comes from the first attribute,
                                                // and only if that attribute is named "index".
                                                reader.MoveToFirstAttribute();
                                                if (reader.NodeType == System.Xml.XmlNodeType.Attribute && reader.Name == "index")
                                                {
                                                    // The file numbers positions from 1. The setup is
                                                    // zero-based, so "index=1" becomes 0. Without the
                                                    // attribute the index stays -1 and the name is
                                                    // skipped.
                                                    polyIndex = reader.ReadContentAsInt() - 1;
                                                }

                                                // Reads forward to the first text node inside the
                                                // element. Stops early if the reader leaves depth 4.
                                                while (reader.Read() && reader.Depth >= 4)
                                                {
                                                    if (reader.NodeType == System.Xml.XmlNodeType.Text)
                                                    {
                                                        polyName = reader.Value;
                                                        break;
                                                    }
                                                }

                                                // A position name is applied only after a setup
                                                // exists for the entry. Named positions are also
                                                // marked for analysis.
                                                compentry = GetWellAnalysisSetup(newEntry);
                                                if (polyName != string.Empty && polyIndex != -1 && compentry != null)
                                                {
                                                    compentry.SetPolymorphismName(polyName, polyIndex);
                                                    compentry.SetAnalyzePolymorphism(polyIndex, true);
                                                    newEntry.AddOrReplaceWellAnalysisSetup(compentry);
                                                }
                                            }
                                        }
                                        reader.Close();
                                        reader = null;
                                        // The reader is closed and nulled here, so the finally
                                        // block does not close it again.
                                        return newEntry;
                                    }
                                    break;
                            }
                            break;
                        case System.Xml.XmlNodeType.ProcessingInstruction:
                            break;
                        case System.Xml.XmlNodeType.Attribute:
                            break;
                        case System.Xml.XmlNodeType.Text:
                            break;
                        case System.Xml.XmlNodeType.Whitespace:
                            break;
                        case System.Xml.XmlNodeType.Comment:
                            break;
                        case System.Xml.XmlNodeType.Document:
                            break;
                        case System.Xml.XmlNodeType.DocumentType:
                            break;
                        case System.Xml.XmlNodeType.DocumentFragment:
                            break;
                        case System.Xml.XmlNodeType.Notation:
                            break;
                    }
                }
            }
            catch (Sellezo.PyroSmart.Exceptions.PyroSmartException pyroSmartEx)
            {
                throw pyroSmartEx;
            }
            catch (System.Exception ex)
            {
                throw new Sellezo.PyroSmart.Exceptions.PyroSmartException(Properties.ExceptionMessages.ErrorWhenReadingFromADSWFile, ex.InnerException);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                reader = null;
            }
            // Reached when the file contains no Entry element directly under the root.
            return null;
        }

        /// <summary>
        /// Finds the position in the dispensation order of the first dispensation
        /// in the sequence region.
        /// </summary>
        /// <param name="start">The position in the sequence where the analysis should start</param>
        /// <param name="startPos">The position in the sequence where the sequence reagion starts</param>
        /// <param name="seqReg">The sequence region</param>
        /// <returns>Returns the position in the dispensation order of the start of the current sequence</returns>
        private static int FindDispOrderPosition(int start, int startPos, SequenceRegion seqReg)
        {
            int currentBaseIndex = 0;
            string sequence = seqReg.Representation;
            string region = seqReg.DispensationOrder;
            // One-based count of bases from the region start. Example: start 12 and startPos 10
            // give 3, so the third matched base is sought.
            int stringIndex = start - startPos + 1;
            int length = region.Length;
            int i = 0;
            while (i < length)
            {
                // A matching dispensation consumes one base without advancing i, so a homopolymer
                // of several bases is matched at the same dispensation.
                if (region[i] == sequence[currentBaseIndex])
                {
                    currentBaseIndex++;
                    if (currentBaseIndex == stringIndex || currentBaseIndex >= sequence.Length)
                    {
                        return i;
                    }
                }
                else
                {
                    i++;
                }
            }
            // Returns 0 when the loop ends without reaching the wanted base.
            return 0;
        }

        /// <summary>
        /// Creates a new IWellAnalysisSetup for a Pyro CpG analysis
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <returns>An IWellAnalysisSetup for a Pyro CpG analysis</returns>
        public static ICpGWellAnalysisSetup NewSetup(string s2a)
        {
            if (s2a == null)
            {
                return null;
            }
            return new CpGWellAnalysisSetup(s2a);
        }

        /// <summary>
        /// Removes a well analysis setup from a WellSetup if it exists
        /// </summary>
        /// <param name="wellSetup">The well setup</param>
        public static void RemoveSetup(IWellSetup wellSetup)
        {
            // Setups are stored under the application type and version, here "CpG" 1.0.
            wellSetup.RemoveWellAnalysisSetup(Type, MajorVersion, MinorVersion);
        }

        /// <summary>
        /// Extracts a CpGWellAnalysisSetup from a WellSetup
        /// </summary>
        /// <param name="wellSetup">The well setup</param>
        /// <returns>Returns a CpGWellAnalysisSetup or null</returns>
        public static ICpGWellAnalysisSetup GetWellAnalysisSetup(IWellSetup wellSetup)
        {
            // fetch the analysis setup for this application and add in the dispOrder from the
            // ADS or PSW file
            IWellAnalysisSetup wellAS = wellSetup.GetWellAnalysisSetup(Type, MajorVersion, MinorVersion);
            if (wellAS == null)
            {
                return null;
            }

            ICpGWellAnalysisSetup wellAnalysisSetup = GetWellAnalysisSetup(wellAS);
            // The dispensation order is taken from the well setup, because the stored analysis
            // setup may hold a different one.
            wellAnalysisSetup.SetDispOrder(wellSetup.DispensationOrder);
            return wellAnalysisSetup;
        }

        /// <summary>
        /// Extracts a CpGWellAnalysisSetup from a WellAnalysisSetup
        /// </summary>
        /// <param name="wellAnalysisSetup">The analysis setup</param>
        /// <returns>Returns a CpGWellAnalysisSetup or null</returns>
        public static ICpGWellAnalysisSetup GetWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            System.Xml.XmlElement xmlEn = wellAnalysisSetup.ToXMLElement();
            // The setup is rebuilt from its XML form, so the returned object is separate from the
            // stored one.
            ICpGWellAnalysisSetup wellAnalysisSetupQuality = new CpGWellAnalysisSetup(xmlEn);
            xmlEn = null;
            return wellAnalysisSetupQuality;
        }

        /// <summary>
        /// Returns the current CpG analysis setup for a well in a run
        /// </summary>
        /// <param name="run">The run</param>
        /// <param name="wellNr">The well</param>
        /// <returns>Returns the current CpG analysis setup</returns>
        public static ICpGWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string oldDispOrder = string.Empty;
            // The old order filled in by the run is not used here.
            IWellAnalysisSetup wwas = run.GetWellAnalysisSetup(wellNr, Type, MajorVersion, MinorVersion, ref oldDispOrder);
            if (wwas == null)
            {
                return null;
            }

            ICpGWellAnalysisSetup wellAnalysisSetup = GetWellAnalysisSetup(wwas);
            return wellAnalysisSetup;
        }

        /// <summary>
        /// Returns the current CpG analysis setup for a well in a run
        /// from the well setup.
        /// </summary>
        /// <param name="run">The run</param>
        /// <param name="wellNr">The well</param>
        /// <returns>Returns the current CpG analysis setup</returns>
        public static ICpGWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, int wellNr)
        {
            string oldDispOrder = string.Empty;
            IWellAnalysisSetup wwas = run.GetWellAnalysisSetupFromWellSetup(wellNr, Type, MajorVersion, MinorVersion, ref oldDispOrder);
            if (wwas == null)
            {
                return null;
            }

            ICpGWellAnalysisSetup wellAnalysisSetup = GetWellAnalysisSetup(wwas);
            return wellAnalysisSetup;
        }

        /// <summary>
        /// Gets the latest result for a well in a run
        /// </summary>
        /// <param name="run">The run</param>
        /// <param name="wellNr">The well</param>
        /// <returns>Returns the latest Analysis result</returns>
        public static ICpGWellAnalysisResult GetLatestResult(IRun run, int wellNr)
        {
            IWellAnalysisResult wwas = run.GetLatestWellAnalysisResult(wellNr, Type, MajorVersion, MinorVersion);
            if (wwas == null)
            {
                return null;
            }

            return GetResult(wwas);
        }

        /// <summary>
        /// Creates an analysis result from a generic well analysis result
        /// </summary>
        /// <param name="wellAnalysisResult">The well analysis result</param>
        /// <returns>Returns an CpG analysis result</returns>
        public static ICpGWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            System.Xml.XmlElement xmlResult = wellAnalysisResult.ToXMLElement();
            CpGWellAnalysisResult aqResult = new CpGWellAnalysisResult(xmlResult, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
            aqResult.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            aqResult.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            aqResult.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            aqResult.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
            aqResult.MethodName = wellAnalysisResult.MethodName;
            aqResult.ApplicationName = wellAnalysisResult.ApplicationName;
            aqResult.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            aqResult.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            aqResult.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            aqResult.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;
            xmlResult = null;
            return aqResult;
        }

        #endregion Internal static conversion methods

        #region Check for default values

        // check all parameters for default value

        /// <summary>
        /// Checks that all the parameters for an analysis setup has default values
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        /// <returns>Returns true if the parameters of the setup has default values, else false</returns>
        public static bool HasTheParametersDefaultValues(ICpGWellAnalysisSetup setup)
        {
            if (!(HasTheAnalysisParametersDefaultValues(setup)))
            {
                return false;
            }
            if (!(HasThePolymorphismAnalysisParametersDefaultValues(setup)))
            {
                return false;
            }

            if (!(HasTheDispensationOrderAnalysisParametersDefaultValues(setup)))
            {
                return false;
            }
            return true;
        }

        // check dispensation order parameters

        private static bool HasTheDispensationOrderAnalysisParametersDefaultValues(ICpGWellAnalysisSetup setup)
        {
            return HasTheDispensationOrderAnalysisParametersDefaultValues(setup, 0);
        }

        /// <summary>
        /// Checks if all Dispenaation-order specific parameters for an analysis setup
        /// have default values.
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        /// <returns>Returns true if the dispensation order specific parameters of the setup
        /// has default values, else false</returns>
        public static bool HasTheDispensationOrderAnalysisParametersDefaultValues(ICpGWellAnalysisSetup setup, int startDispIndex)
        {
            if (setup == null)
            {
                // A missing setup counts as having default values.
                return true;
            }
            string dispOrder = setup.GetDispOrder();
            string sequence = setup.GetS2A();

            // When either the order or the sequence is empty, nothing is compared and the setup
            // counts as default.
            if (!string.IsNullOrEmpty(dispOrder) && !string.IsNullOrEmpty(sequence))
            {

                bool[] dispOrderStartValues = NormalizationPeakStartValues(sequence, dispOrder);
                // Dispensations before startDispIndex are not compared. The setup arrays must be
                // at least as long as the computed start values.
                for (int i = startDispIndex; i < dispOrderStartValues.Length; i++)
                {
                    if (dispOrderStartValues[i] != setup.NormalizationPeaks[i])
                    {
                        return false;
                    }
                }

                // BlankFail is compared with the check start values and BlankCheck with the pass
                // start values, the same pairing used when setting defaults. Both start values are
                // all true.
                dispOrderStartValues = BlankCheckLimitStartValues(sequence, dispOrder);
                for (int i = startDispIndex; i < dispOrderStartValues.Length; i++)
                {
                    if (dispOrderStartValues[i] != setup.BlankFail[i])
                    {
                        return false;
                    }
                }

                dispOrderStartValues = BlankPassLimitStartValues(sequence, dispOrder);
                for (int i = startDispIndex; i < dispOrderStartValues.Length; i++)
                {
                    if (dispOrderStartValues[i] != setup.BlankCheck[i])
                    {
                        return false;
                    }
                }

                dispOrderStartValues = QualityPeakStartValues(sequence, dispOrder);
                for (int i = startDispIndex; i < dispOrderStartValues.Length; i++)
                {
                    if (dispOrderStartValues[i] != setup.QualityPeak[i])
                    {
                        return false;
                    }
                }

                dispOrderStartValues = BisulfitTreatmentControlStartValues(sequence, dispOrder);
                for (int i = startDispIndex; i < dispOrderStartValues.Length; i++)
                {
                    if (dispOrderStartValues[i] != setup.BisulfiteTreatmentControls[i])
                    {
                        return false;
                    }
                }

                decimal[] nonSpecificSignalSubtraction = NonSpecificSignalSubtractionStartValues(sequence, dispOrder);
                // The bound is taken from the quality peak array above, not from the subtraction
                // array.
                for (int i = startDispIndex; i < dispOrderStartValues.Length; i++)
                {
                    if (nonSpecificSignalSubtraction[i] != setup.NonSpecificSignalSubtraction[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks if all Analysis specific parameters for an analysis setup
        /// have default values.
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        /// <returns>Returns true if the analysis specific parameters of the setup
        /// has default values, else false</returns>

        private static bool HasTheAnalysisParametersDefaultValues(ICpGWellAnalysisSetup setup)
        {
            // Instrument-dependent defaults are looked up for the current system type, which must
            // be ID or Q24.
            Sellezo.PyroSmart.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;
            if (setup.SignalToNoise_TemplateLimit != TemplateLimitSignalToNoiseStartValue)
            {
                return false;
            }

            if (setup.SignalToNoise_PolymorphismCheckLimit != PolymorphismPassedLimitSignalToNoiseStartValue)
            {
                return false;
            }

            if (setup.SignalToNoise_PolymorphismFailedLimit != PolymorphismCheckedSignalToNoiseStartValue)
            {
                return false;
            }

            if (setup.StringencyLevel != StringencyLevelStartValue)
            {
                return false;
            }

            if (setup.CpGSumDistanceStringencyValue != CpGSumStringencyStartValue)
            {
                return false;
            }

            if (setup.CpGPatternDistanceStringencyValue != CpGPatternStringencyStartValue)
            {
                return false;
            }

            if (setup.BisulfiteTreatmentControlCheckLevel != GetBisulfiteTreatmentControlCheckLevelStartValue(systemType))
            {
                return false;
            }

            if (setup.BisulfiteTreatmentControlFailedLevel != GetBisulfiteTreatmentControlFailedLevelStartValue(systemType))
            {
                return false;
            }

            if (setup.APeakReductionFactor != GetApeakReductionFactorStartValue(systemType))
            {
                return false;
            }

            if (setup.RLUCutOffCheckValue != GetRLUCutOffCheckValueStartValue(systemType))
            {
                return false;
            }

            if (setup.RLUCutOffFailedValue != GetRLUCutOffFailedValueStartValue(systemType))
            {
                return false;
            }

            if (setup.MaximalNrFailedForCheckedQuality != MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrCpGs()))
            {
                return false;
            }

            if (setup.MaximalNrCheckedOrFailedForPassedQuality != MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrCpGs()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if all polymorphism-setup specific parameters for an analysis setup
        /// have default values.
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        /// <returns>Returns true if the polymorphism-setup specific parameters of the setup
        /// has default values, else false</returns>
        private static bool HasThePolymorphismAnalysisParametersDefaultValues(ICpGWellAnalysisSetup setup)
        {
            if (setup == null)
            {
                return false;
            }
            int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
            bool[] startAnalyze = AnalyzePolymorphismsStartValues(setup);

            for (int i = 0; i < nrPolymorphisms; i++)
            {
                PolymorphismType type = setup.GetPolymorphismType(i);
                switch (type)
                {
                    case PolymorphismType.AQ_Reference:
                        // The default name is "Pos " followed by the one-based index. For example,
                        // index 0 must be named "Pos 1".
                        if (setup.GetPolymorphismName(i) != "Pos " + (i + 1).ToString())
                        {
                            return false;
                        }
                        if (setup.GetAnalyzePolymorphism(i) != startAnalyze[i])
                        {
                            return false;
                        }
                        break;
                    case PolymorphismType.AQ_SNP:
                        if (setup.GetPolymorphismName(i) != "Pos " + (i + 1).ToString())
                        {
                            return false;
                        }
                        if (setup.GetAnalyzePolymorphism(i) != startAnalyze[i])
                        {
                            return false;
                        }
                        // Methylation limits are compared only for SNPs with exactly two alleles.
                        if (
                        (setup.GetPolymorphismAlleles(i).Length == 2) &&
                        (
                        setup.GetPolymorphismLowMethylationLimit(i) != LowNormalMethylationStartValue ||
                        setup.GetPolymorphismHighMethylationLimit(i) != HighNormalMethylationStartValue
                        )
                        )
                        {
                            return false;
                        }
                        break;
                    default:
                        // Any polymorphism type other than reference or SNP throws, so such setups
                        // never count as default.
                        throw new Exceptions.UnsupportedStateException("The only variable positions suoorted are SNPs and CpGs.");
                }
            }
            return true;
        }

        #endregion Check for default values

        /// <summary>
        /// Checks if the Ansalysis setup has changed for a certain well in a run
        /// </summary>
        /// <param name="run">The run</param>
        /// <param name="wellNr">The well</param>
        /// <returns>Returns true if the analysis setup has changed, else false</returns>
        public static bool HasTheWellAnalysisSetupChanged(IRun run, int wellNr, bool includeDispOrder)
        {
            ICpGWellAnalysisSetup current = GetWellAnalysisSetup(run, wellNr);
            // Reads the setup as held in the well setup, to compare it with the run's current one.
            ICpGWellAnalysisSetup oldcurrent = GetWellAnalysisSetupFromWellSetup(run, wellNr);
            return HasTheWellAnalysisSetupChanged(current, oldcurrent, includeDispOrder);
        }

        /// <summary>
        /// Checks if the Analysis setup has changed. The equal method of the IWellAnalysisSetup is used to
        /// determine if the setups are equal
        /// </summary>
        /// <param name="current">The current analysis setup</param>
        /// <param name="oldCurrent">The old analysis setup</param>
        /// <param name="includeDispOrder">Determines whether the dispensation order should be included in the comparison</param>
        /// <returns>Returns true if the analysis setup has changed, else false</returns>
        public static bool HasTheWellAnalysisSetupChanged(ICpGWellAnalysisSetup current, ICpGWellAnalysisSetup oldCurrent, bool includeDispOrder)
        {
            if (current != null)
            {
                if (oldCurrent != null)
                {
                    return (!current.Equal(oldCurrent, includeDispOrder));
                }
                else
                {
                    // When no earlier setup exists, the current one is compared with defaults
                    // built from its own sequence and order.
                    oldCurrent = CreateDefaultAnalysisSetupFromSetup(current);
                    return (!current.Equal(oldCurrent, includeDispOrder));
                }
            }
            // A missing current setup counts as unchanged.
            return false;
        }

        /// <summary>
        /// Creates an new CpG analysis setup with default parameters
        /// </summary>
        /// <param name="current">The analysis setup to copy the sequence from</param>
        /// <returns>Returns the new analysis setup</returns>
        public static ICpGWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(ICpGWellAnalysisSetup current)
        {
            CpGWellAnalysisSetup newSetup = new CpGWellAnalysisSetup(current.GetS2A());
            // The order is set before ToDefault, which is needed for the order-specific defaults
            // to have the right length.
            newSetup.SetDispOrder(current.GetDispOrder());
            newSetup.ToDefault();
            return newSetup;
        }

        #region SetThe methods

        /// <summary>
        /// Sets the dispensation order specific parameters for an analysis setup to the start values
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        public static void SetTheDispensationOrderAnalysisParametersToDefaultValues(ICpGWellAnalysisSetup setup)
        {
            if (setup == null)
            {
                return;
            }
            string dispOrder = setup.GetDispOrder();
            string sequence = setup.GetS2A();
            if (!string.IsNullOrEmpty(dispOrder) && !string.IsNullOrEmpty(sequence))
            {
                setup.NormalizationPeaks = NormalizationPeakStartValues(sequence, dispOrder);
                setup.BisulfiteTreatmentControls = BisulfitTreatmentControlStartValues(sequence, dispOrder);
                setup.NonSpecificSignalSubtraction = NonSpecificSignalSubtractionStartValues(sequence, dispOrder);
                // BlankFail takes the check start values and BlankCheck the pass start values,
                // matching the default-value check.
                setup.BlankFail = BlankCheckLimitStartValues(sequence, dispOrder);
                setup.BlankCheck = BlankPassLimitStartValues(sequence, dispOrder);
                setup.QualityPeak = QualityPeakStartValues(sequence, dispOrder);
            }
            else
            {
                // Without an order or a sequence, every per-dispensation array is reset to empty
                // so none keeps a stale length.
                setup.NormalizationPeaks = new bool[0];
                setup.BisulfiteTreatmentControls = new bool[0];
                setup.NonSpecificSignalSubtraction = new decimal[0];
                setup.BlankFail = new bool[0];
                setup.BlankCheck = new bool[0];
                setup.QualityPeak = new bool[0];
            }
        }

        /// <summary>
        /// Sets the analysis specific parameters for an analysis setup to the start values
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        public static void SetTheAnalysisParametersToDefaultValues(ICpGWellAnalysisSetup setup)
        {
            Sellezo.PyroSmart.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;
            setup.SignalToNoise_TemplateLimit = TemplateLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismCheckLimit = PolymorphismPassedLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismFailedLimit = PolymorphismCheckedSignalToNoiseStartValue;
            setup.StringencyLevel = StringencyLevelStartValue;
            setup.CpGSumDistanceStringencyValue = CpGSumStringencyStartValue;
            setup.CpGPatternDistanceStringencyValue = CpGPatternStringencyStartValue;
            setup.BisulfiteTreatmentControlCheckLevel = GetBisulfiteTreatmentControlCheckLevelStartValue(systemType);
            setup.BisulfiteTreatmentControlFailedLevel = GetBisulfiteTreatmentControlFailedLevelStartValue(systemType);
            setup.APeakReductionFactor = GetApeakReductionFactorStartValue(systemType);
            setup.RLUCutOffCheckValue = GetRLUCutOffCheckValueStartValue(systemType);
            setup.RLUCutOffFailedValue = GetRLUCutOffFailedValueStartValue(systemType);
            setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrCpGs());
            setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrCpGs());
        }

        /// <summary>
        /// Sets the polymorphism-setup specific parameters for an analysis setup to the start values
        /// </summary>
        /// <param name="setup">The analysis setup</param>
        public static void SetThePolymorphismAnalysisParametersToDefaultValues(ICpGWellAnalysisSetup setup)
        {
            if (setup != null)
            {
                int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
                bool[] analyzeSettings = AnalyzePolymorphismsStartValues(setup);
                for (int i = 0; i < nrPolymorphisms; i++)
                {
                    PolymorphismType type = setup.GetPolymorphismType(i);
                    switch (type)
                    {
                        case PolymorphismType.AQ_SNP:
                            {
                                setup.SetAnalyzePolymorphism(i, analyzeSettings[i]);
                                // Methylation limits are reset for all SNPs here, including those
                                // without exactly two alleles.
                                setup.SetPolymorphismLowMethylationLimit(i, LowNormalMethylationStartValue);
                                setup.SetPolymorphismHighMethylationLimit(i, HighNormalMethylationStartValue);
                            }
                            break;
                        case PolymorphismType.AQ_Reference:
                            {
                                setup.SetAnalyzePolymorphism(i, analyzeSettings[i]);
                            }
                            break;
                        default:
                            throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
                    }
                }
            }
        }

        #endregion SetThe methods

        #endregion private static methods

        #region Properties



        /// <summary>
        /// Gets the application type
        /// </summary>
        public static string Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Gets the major version of the analysis
        /// </summary>
        public static int MajorVersion
        {
            get { return _majorVersion; }
        }

        /// <summary>
        /// Gets the minor version
        /// </summary>
        public static int MinorVersion
        {
            get { return _minorVersion; }
        }

        #endregion Properties

        #region IApplicationAnalysisWithS2A Members

        /// <summary>
        /// Check if the sequence to analyze is valid for the analysis
        /// </summary>
        /// <param name="s2a">The sequence to check</param>
        /// <returns>Returns true if the sequence is valid, otherwise false</returns>
        public bool ValidateSequenceToAnalyze(string s2a)
        {
            return ValidateS2A(s2a);
        }

        /// <summary>
        /// Creat a new IWellAnalysisSetup for the current Analysis from a
        /// Sequence to analyze
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to analyze</param>
        /// <returns>Returns a new IWellAnalysisSetup or null</returns>
        public IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze)
        {
            // A null sequence gives null. An empty sequence still creates a setup.
            return NewSetup(sequenceToAnalyze);
        }

        #endregion IApplicationAnalysisWithS2A Members
    }
}
