/*
 * Runs version 1.0 of the SQA analysis on a well and manages the SQA analysis settings that go
 * with it. Default parameter values come from user-scoped or application-scoped settings, chosen
 * by system type, and a well setup can be checked against them or reset to them. Stored generic
 * well setups and results are turned into SQA objects by rebuilding them from their XML.
 * AnalyzeWell takes a well's measured data and the setup's parameters, runs the SQA method, and
 * writes the pyrogram characteristics, the result and the setup back to the run.
 */
using System;
using System.Collections.Generic;

using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
    /// <summary>
    /// All members except GetNewSetup are static, so callers can use them without an instance;
    /// GetNewSetup is the instance member the interface asks for.
    /// </summary>
    public class Analysis : BaseAnalysis, IApplicationAnalysisWithoutS2A
    {
        #region Const

        /// <summary>
        /// Together with the two version constants, this is passed to every run and well lookup so
        /// that only setups and results stored for SQA 1.0 are matched.
        /// </summary>
        private const string _type = "SQA";
        private const int _majorVersion = 1;
        private const int _minorVersion = 0;

        #endregion Const

        #region SQA Methods

        /// <summary>
        /// PririRaID maps to the ID parameter set and PririRaQ24 to the Q24 set. Any other system type throws,
        /// and so does every check or reset built on these getters.
        /// </summary>
        public static decimal GetApeakReductionFactorStartValue(PyroSmart.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
                case SystemType.PririRaQ24:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
                default:
                    throw new PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// Works the same way as GetApeakReductionFactorStartValue and throws the same way, but
        /// returns the RLU cutoff check limit.
        /// </summary>
        public static decimal GetRLUCutOffCheckValueStartValue(PyroSmart.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit;
                case SystemType.PririRaQ24:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit;
                default:
                    throw new PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// Works the same way as GetApeakReductionFactorStartValue and throws the same way, but
        /// returns the RLU cutoff fail limit.
        /// </summary>
        public static decimal GetRLUCutOffFailedValueStartValue(PyroSmart.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PririRaID:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit;
                case SystemType.PririRaQ24:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit;
                default:
                    throw new PyroSmartAnalysisException("There are no default values for the selected analysis parameters");
            }
        }

        /// <summary>
        /// Unlike the decimal getters, this takes no argument and reads the system type from
        /// SystemSettings. Any type other than PririRaQ24, including an unsupported one, falls back
        /// to the ID settings instead of throwing.
        /// </summary>
        public static int QualityControlWindowStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAUserScopedAnalysisSpecificParametersQ24 def = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    return def.QualityWindowSize;
                }
                SQAUserScopedAnalysisSpecificParametersID defId = SQAUserScopedAnalysisSpecificParametersID.Value;
                return defId.QualityWindowSize;
            }
            // The setter saves the new window size straight into the user-scoped settings of the
            // active system type, so it becomes the start value for every later default check or
            // reset.
            set
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAUserScopedAnalysisSpecificParametersQ24 def = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    def.QualityWindowSize = value;
                    def.Save();
                }
                else
                {
                    SQAUserScopedAnalysisSpecificParametersID defId = SQAUserScopedAnalysisSpecificParametersID.Value;
                    defId.QualityWindowSize = value;
                    defId.Save();
                }
            }
        }

        /// <summary>
        /// Read-only because it comes from the application-scoped settings, which this class never
        /// writes. As with the window size, any type other than PririRaQ24 reads the ID settings.
        /// </summary>
        public static bool HomoPolymerStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAApplicationScopedParametersQ24 def = SQAApplicationScopedParametersQ24.Value;
                    return def.StringentHomopolymerScoringOn;
                }
                SQAApplicationScopedParametersID defId = SQAApplicationScopedParametersID.Value;
                return defId.StringentHomopolymerScoringOn;
            }
        }

        public static bool MinusShiftCompensationStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAUserScopedAnalysisSpecificParametersQ24 def = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    return def.MinusShiftCompensation;
                }
                SQAUserScopedAnalysisSpecificParametersID defId = SQAUserScopedAnalysisSpecificParametersID.Value;
                return defId.MinusShiftCompensation;
            }
            // Saves to the user-scoped settings of the active system type; the same branching as
            // the getter means the value read back is the one just written.
            set
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAUserScopedAnalysisSpecificParametersQ24 def = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    def.MinusShiftCompensation = value;
                    def.Save();
                }
                else
                {
                    SQAUserScopedAnalysisSpecificParametersID defId = SQAUserScopedAnalysisSpecificParametersID.Value;
                    defId.MinusShiftCompensation = value;
                    defId.Save();
                }
            }
        }

        public static bool PlusShiftCompensationStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAUserScopedAnalysisSpecificParametersQ24 def = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    return def.PlusShiftCompensation;
                }
                SQAUserScopedAnalysisSpecificParametersID defId = SQAUserScopedAnalysisSpecificParametersID.Value;
                return defId.PlusShiftCompensation;
            }
            // Mirrors MinusShiftCompensationStartValue: it writes and saves the plus-shift flag in
            // the user-scoped settings of the active system type.
            set
            {
                if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
                {
                    SQAUserScopedAnalysisSpecificParametersQ24 def = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    def.PlusShiftCompensation = value;
                    def.Save();
                }
                else
                {
                    SQAUserScopedAnalysisSpecificParametersID defId = SQAUserScopedAnalysisSpecificParametersID.Value;
                    defId.PlusShiftCompensation = value;
                    defId.Save();
                }
            }
        }

        /// <summary>
        /// Returns exactly the result of the private check below; the if/return pair adds no
        /// further condition.
        /// </summary>
        public static Boolean HasTheParametersDefaultValues(ISQAWellAnalysisSetup setup)
        {
            if (!HasTheAnalysisParametersDefaultValues(setup))
            {
                return false;
            }
            return true;
        }

        #region Set analysis parameters to default values

        /// <summary>
        /// Compares seven values in a fixed order and stops at the first mismatch. KnownDisps and
        /// the dispensation order are not compared, so two setups that differ only there still
        /// count as default. If the active system type is neither PririRaID nor PririRaQ24, the
        /// first getter throws before any comparison is made.
        /// </summary>
        private static Boolean HasTheAnalysisParametersDefaultValues(ISQAWellAnalysisSetup setup)
        {
            PyroSmart.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;
            // The decimal start values are compared exactly, so a setup holding 0.85 against a
            // stored start value of 0.850001 counts as changed.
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
            if (setup.QualityControlWindow != QualityControlWindowStartValue)
            {
                return false;
            }
            if (setup.PlusShiftCompensation != PlusShiftCompensationStartValue)
            {
                return false;
            }
            if (setup.MinusShiftCompensation != MinusShiftCompensationStartValue)
            {
                return false;
            }
            if (setup.Homopolymer != HomoPolymerStartValue)
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion SQA Methods

        #region Stuff

        /// <summary>
        /// Looks the SQA setup up through the run's well-setup path, as opposed to
        /// GetWellAnalysisSetup(run, wellNr). HasTheWellAnalysisSetupChanged compares the two. The
        /// error message filled in by the run is discarded, so a failed lookup shows up only as
        /// null.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, int wellNr)
        {
            string errorMessage = string.Empty;
            IWellAnalysisSetup wellAnalysisSetup = run.GetWellAnalysisSetupFromWellSetup(wellNr, _type, _majorVersion, _minorVersion, ref errorMessage);
            if (wellAnalysisSetup == null)
            {
                return null;
            }
            ISQAWellAnalysisSetup SQAWellAnalysisSetup = GetWellAnalysisSetup(wellAnalysisSetup);
            return SQAWellAnalysisSetup;
        }

        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IWellSetup wellSetup)
        {
            // Returns null when the well setup holds no SQA 1.0 setup. Otherwise the copy built
            // from XML is given the well setup's dispensation order, which replaces whatever order
            // the XML carried.
            IWellAnalysisSetup wellAnalysisSetup = wellSetup.GetWellAnalysisSetup(_type, _majorVersion, _minorVersion);
            if (wellAnalysisSetup == null)
            {
                return null;
            }
            ISQAWellAnalysisSetup SQAWellAnalysisSetup = GetWellAnalysisSetup(wellAnalysisSetup);
            SQAWellAnalysisSetup.SetDispOrder(wellSetup.DispensationOrder);
            return SQAWellAnalysisSetup;
        }

        /// <summary>
        /// Converts any stored well analysis setup into an SQA setup by serialising it to XML and
        /// parsing that XML into a new SQAWellAnalysisSetup. Every other getter here goes through
        /// this.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            System.Xml.XmlElement element = wellAnalysisSetup.ToXMLElement();
            ISQAWellAnalysisSetup outWellAnalysisSetup = new SQAWellAnalysisSetup(element);
            return outWellAnalysisSetup;
        }

        /// <summary>
        /// Reads the setup the run currently holds for the well. AnalyzeWellWithDefaultSetup
        /// analyses with this setup, and the change check uses it as the current side.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string errorMessage = string.Empty;
            IWellAnalysisSetup wellAnalysisSetup = run.GetWellAnalysisSetup(wellNr, _type, _majorVersion, _minorVersion, ref errorMessage);
            if (wellAnalysisSetup == null)
            {
                return null;
            }
            ISQAWellAnalysisSetup SQAWellAnalysisSetup = GetWellAnalysisSetup(wellAnalysisSetup);
            return SQAWellAnalysisSetup;
        }

        /// <summary>
        /// Builds a setup around the given dispensation order; no parameter defaults are applied
        /// here.
        /// </summary>
        public static ISQAWellAnalysisSetup NewSetup(string DispOrder)
        {
            return new SQAWellAnalysisSetup(DispOrder);
        }

        /// <summary>
        /// Loads both versions of the well's setup and hands them to the overload below, which also
        /// deals with either side being null.
        /// </summary>
        public static Boolean HasTheWellAnalysisSetupChanged(IRun run, int wellNr, Boolean includeDispOrder)
        {
            ISQAWellAnalysisSetup current = GetWellAnalysisSetup(run, wellNr);
            ISQAWellAnalysisSetup oldCurrent = GetWellAnalysisSetupFromWellSetup(run, wellNr);
            return HasTheWellAnalysisSetupChanged(current, oldCurrent, includeDispOrder);
        }

        public static Boolean HasTheWellAnalysisSetupChanged(ISQAWellAnalysisSetup current, ISQAWellAnalysisSetup oldCurrent, Boolean includeDispOrder)
        {
            // With no current setup there is nothing to compare, so the method reports no change.
            // With no stored setup, the current one is compared against a default setup that has
            // the same dispensation order. That way, a setup that still holds its defaults is not
            // reported as changed.
            if (current != null)
            {
                if (oldCurrent != null)
                {
                    return !current.Equal(oldCurrent, includeDispOrder);
                }
                oldCurrent = CreateDefaultAnalysisSetupFromSetup(current);
                return !current.Equal(oldCurrent, includeDispOrder);
            }
            return false;
        }
        
        /// <summary>
        /// Copies only the dispensation order from current; every other value comes from ToDefault.
        /// </summary>
        public static ISQAWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(ISQAWellAnalysisSetup current)
        {
            SQAWellAnalysisSetup defaultSetup = new SQAWellAnalysisSetup(current.GetDispOrder());
            defaultSetup.ToDefault();
            return defaultSetup;
        }

        public static ISQAWellAnalysisResult GetLatestResult(IRun run, int wellNr)
        {
            // Only the newest SQA 1.0 result for the well is read; null means the well has none
            // yet.
            IWellAnalysisResult wellAnalysisResult = run.GetLatestWellAnalysisResult(wellNr, _type, _majorVersion, _minorVersion);
            if (wellAnalysisResult == null)
            {
                return null;
            }
            return GetResult(wellAnalysisResult);
        }

        public static ISQAWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            System.Xml.XmlElement element = wellAnalysisResult.ToXMLElement();
            // The XML constructor takes only the element, creation date and creator. The method
            // and application version fields are therefore copied across one by one below, and
            // without them those fields would stay unset on the returned result.
            SQAWellAnalysisResult outWellAnalysisResult = new SQAWellAnalysisResult(element, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
            outWellAnalysisResult.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            outWellAnalysisResult.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            outWellAnalysisResult.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            outWellAnalysisResult.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
            outWellAnalysisResult.MethodName = wellAnalysisResult.MethodName;

            outWellAnalysisResult.ApplicationName = wellAnalysisResult.ApplicationName;
            outWellAnalysisResult.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            outWellAnalysisResult.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            outWellAnalysisResult.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            outWellAnalysisResult.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;
            return outWellAnalysisResult;
        }

        /// <summary>
        /// Analyze the well with the default analysis setup
        /// </summary>
        public static Boolean AnalyzeWellWithDefaultSetup(IRun run, int wellNr)
        {
            // Despite the name, the well is analysed with the setup the run currently holds for
            // it, and false is returned when there is none. No defaults are applied here.
            if (run == null)
            {
                return false;
            }
            Sellezo.PyroSmart.Interfaces.IWellSetup wellSetup = run.GetWellSetup(wellNr);
            ISQAWellAnalysisSetup wellAnalysisSetup = GetWellAnalysisSetup(run, wellNr);
            if (wellAnalysisSetup == null)
            {
                return false;
            }
            return AnalyzeWell(run, wellNr, wellAnalysisSetup);
        }

        public static void AnalyzeAllWellsInThePlateWithDefaultSetup(IRun run)
        {
            // Each active well is analysed on its own. Any exception is swallowed so that one
            // failing well does not stop the rest, and the boolean results are ignored.
            int[] wells = run.GetActiveWells();
            foreach (int i in wells)
            {
                try
                {
                    AnalyzeWellWithDefaultSetup(run, i);
                }
                catch
                {
                }
            }
        }

        public static Boolean AnalyzeWell(IRun run, int wellNr, ISQAWellAnalysisSetup wellAS)
        {
            if ((run == null) || (wellAS == null))
            {
                return false;
            }

            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IWellData wellData = run.GetWellData(wellNr);
            // The setup's dispensation order must begin with the order that was actually measured.
            // For example, a setup order of "ACGTAC" with a measured "ACG" passes, while a setup
            // order of "ACG" with a measured "ACGT" returns false before anything is run.
            if( !wellAS.GetDispOrder().StartsWith(wellData.GetDispensationOrderWithoutES()))
            {
                return false; 
            }

            SQAAnalysisMethod analysisMethod = new SQAAnalysisMethod();
            SQAAnalysisInData analysisInData = new SQAAnalysisInData(wellData.GetInstensities(), wellData.GetIntensityTimestamps(), wellData.GetDispensationMoments(), wellData.GetDispensationOrder());

            ISetSQAAnalysisMethodParameters analysisMethodParameters = null;

            // The base parameter set follows the run's instrument type, not SystemSettings. A Q24
            // run analysed on an ID system still starts from the Q24 defaults, and the setup's
            // values then overwrite the fields below.
            if (run.InstrumentType == SystemType.PririRaQ24)
            {
                analysisMethodParameters = new SQAAnalysisParameters(new SQADefaultParametersQ24());
            }
            else
            {
                analysisMethodParameters = new SQAAnalysisParameters(new SQADefaultParametersID());
            }
            
            analysisMethodParameters.RunName = run.Name;
            analysisMethodParameters.WellNr = wellNr;
            analysisMethodParameters.APeakReductionFactor = (double)wellAS.APeakReductionFactor;
            analysisMethodParameters.StrictHomopolymerScoring = wellAS.Homopolymer;
            analysisMethodParameters.MinusShiftCompensationOn = wellAS.MinusShiftCompensation;
            analysisMethodParameters.PlusShiftCompensationOn = wellAS.PlusShiftCompensation;
            analysisMethodParameters.QualityWindowSize = wellAS.QualityControlWindow;
            analysisMethodParameters.KnownDispensations = wellAS.KnownDisps;
            // The pair is ordered check limit first, fail limit second, and both are converted
            // from decimal to double.
            analysisMethodParameters.RluCutoffLimits = new ValuePair<double, double>((double)wellAS.RLUCutOffCheckValue, (double)wellAS.RLUCutOffFailedValue);

            ISQAAnalysisMethodResult analysisMethodResult = new SQAAnalysisMethodResult();

            // Run fills analysisMethodResult in place; nothing is returned from the call.
            analysisMethod.Run(analysisInData, analysisMethodParameters, analysisMethodResult);

            IPyrogramCharacterisationMethodResult pyroCharMethodResult = analysisMethodResult as IPyrogramCharacterisationMethodResult;
            // The result may not implement the characterisation interface, and any of its four
            // arrays may be null. The characteristics are written only when all of them are
            // present, and the analysis result is still stored either way.
            if ((pyroCharMethodResult != null) && (pyroCharMethodResult.SignalToNoise != null) && (pyroCharMethodResult.SignalValues != null) && (pyroCharMethodResult.PeakAreas != null) && (pyroCharMethodResult.PeakWidths != null))
            {
                run.SetPyrogramCharateristics(wellNr, pyroCharMethodResult.SignalValues, pyroCharMethodResult.PeakAreas, pyroCharMethodResult.PeakWidths, pyroCharMethodResult.SignalToNoise, pyroCharMethodResult.BaselineOffset, pyroCharMethodResult.ReagentPeakHeight, pyroCharMethodResult.ReagentPeakArea, pyroCharMethodResult.ReagentPeakWidth, pyroCharMethodResult.ReagentPeakSignalToNoise, pyroCharMethodResult.ESNoise);
            }

            if (analysisMethodResult != null)
            {
                // The result is stored with the measured dispensation order, not the setup's
                // possibly longer one. The setup is then recorded as the well's current setup, so
                // a later GetWellAnalysisSetup(run, wellNr) returns what was just analysed.
                ISQAWellAnalysisResult wellAnalysisResult = TransferAnalysisResult(analysisMethodResult, wellAS, wellData.GetDispensationOrderWithoutES());
                run.AddWellAnalysisResult(wellNr, wellAnalysisResult);
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, string.Empty);
                return true;
            }

            return false;
        }

        private static ISQAWellAnalysisResult TransferAnalysisResult(ISQAAnalysisMethodResult result, ISQAWellAnalysisSetup wellAS, String realDispOrder)
        {
            // A new setup object is built from wellAS, so setting the measured dispensation order
            // on it does not change the order held by wellAS.
            ISQAWellAnalysisSetup resultSetup = GetWellAnalysisSetup(wellAS);
            resultSetup.SetDispOrder(realDispOrder);
            SQAWellAnalysisResult wellAnalysisResult = new SQAWellAnalysisResult(resultSetup);
            wellAnalysisResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            wellAnalysisResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            wellAnalysisResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            wellAnalysisResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            wellAnalysisResult.MethodName = result.AnalysisMethodName;

            // The classification values are copied one by one into plain ints, so a classification
            // of length n gives an int array of length n holding each value's integer form.
            int[] originalClassification = new int[result.Classification.Length];
            for (int i = 0; i < result.Classification.Length; i++)
            {
                originalClassification[i] = (int)(result.Classification[i]);
            }
            wellAnalysisResult.NormAmp = result.NormAmp;
            wellAnalysisResult.SetOriginalClassification(originalClassification);
            wellAnalysisResult.SetOriginalBaseCalledSequence(result.BasecalledSequence);
            // Base counts and dispensation counts are stored together as the original quality. The
            // argument order is good, uncertain, failed for bases, then the same three for
            // dispensations.
            wellAnalysisResult.SetOriginalQuality(result.NrGoodBases, result.NrUncertainBases, result.NrFailedBases, result.NrOfGoodDispensations, result.NrOfUncertainDispensations, result.NrOfFailedDispensations);
            wellAnalysisResult.SetNormalizedSignalValues(result.GetCompensatedSignalValues());
            wellAnalysisResult.SetDropOffFunctions(result.DropOffFunctions);
            // A null warning list is treated as having no warnings; each warning keeps its
            // message, severity and type.
            if (result.WarningMessages != null)
            {
                foreach (Sellezo.PyroSmart.Analysis.Structures.Warning message in result.WarningMessages)
                {
                    wellAnalysisResult.AddWarning(message.Message, message.Severity, message.Type);
                }
            }
            return wellAnalysisResult;
        }
        #endregion Stuff

        #region IApplicationAnalysis Members


        /// <summary>
        /// Does the same as the static NewSetup, for callers that hold the class through its
        /// interface.
        /// </summary>
        public IWellAnalysisSetup GetNewSetup(string dispensationOrder)
        {
            return new SQAWellAnalysisSetup(dispensationOrder);
        }

        /// <summary>
        /// Writes the same seven values that HasTheAnalysisParametersDefaultValues compares, and
        /// also clears KnownDisps, which that check does not look at. It throws for system types
        /// other than PririRaID and PririRaQ24 before any field is written, because the first
        /// getter fails.
        /// </summary>
        public static void SetTheAnalysisParametersToDefaultValues(ISQAWellAnalysisSetup setup)
        {
            PyroSmart.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;
            setup.APeakReductionFactor = GetApeakReductionFactorStartValue(systemType);
            setup.RLUCutOffCheckValue = GetRLUCutOffCheckValueStartValue(systemType);
            setup.RLUCutOffFailedValue = GetRLUCutOffFailedValueStartValue(systemType);
            setup.QualityControlWindow = QualityControlWindowStartValue;
            setup.Homopolymer = HomoPolymerStartValue;
            setup.MinusShiftCompensation = MinusShiftCompensationStartValue;
            setup.PlusShiftCompensation = PlusShiftCompensationStartValue;
            setup.KnownDisps = null;
        }

        /// <summary>
        /// Always reads the levels from a new Q24 default parameter set, whatever the active system
        /// type.
        /// </summary>
        public static List<double> GetClassificationLevels()
        {
            SQADefaultParametersQ24 def = new SQADefaultParametersQ24();
            return def.ClassificationLevels;
        }

        #endregion
    }
}
