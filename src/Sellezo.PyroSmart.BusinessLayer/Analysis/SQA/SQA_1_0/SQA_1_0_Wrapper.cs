/*
 * Keeps one SQA analysis object, with its setup and result, behind typed members, and moves it to
 * and from XML. A wrapper is built in one of three ways: around an existing SQAAnalysis, around a
 * new one given only a dispensation order, or from an XmlElement that XmlSerializer turns back
 * into the object. ToXMLElement writes the whole object out again, including any start values that
 * getters have stored. Integer, decimal and double arrays are held as strings through
 * ArrayAsString, and warnings cross between the business enums and the stored enums by member
 * name. Edits of the base calls and the quality are stamped with the user's name and the local
 * time by separate calls.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
    /// <summary>
    /// Keeps an SQA setup and its result in the data layer's SQAAnalysis. Parameters that were
    /// never set read as the start values of the current system and are written on that first read,
    /// as in the GT wrapper. The current base calls, classification and quality read as the
    /// original ones until they are edited.
    /// </summary>
    internal class SQA_1_0_Wrapper
    {
        /// <summary>
        /// The one object every member reads and writes; the wrapper caches nothing, so each getter
        /// reads the value as it is stored now.
        /// </summary>
        private SQAAnalysis dataObject;

        /// <summary>
        /// Wraps the given object as it stands; no parameter is defaulted until its getter runs.
        /// </summary>
        public SQA_1_0_Wrapper(SQAAnalysis setup)
        {
            dataObject = setup;
        }

        public SQA_1_0_Wrapper(string dispOrder)
        {
            // A new, empty analysis; the dispensation order is the only value set here, and it
            // goes through the DispOrder property into SQA_1_0.
            dataObject = new SQAAnalysis();
            DispOrder = dispOrder;
        }

        public SQA_1_0_Wrapper(XmlElement xmlElement)
        {
            // XmlNodeReader reads the element and its subtree, so the element need not be a
            // document root; XmlSerializer throws InvalidOperationException when the XML does not
            // match SQAAnalysis, and that exception leaves this constructor.
            using (XmlNodeReader reader = new XmlNodeReader(xmlElement))
            {
                dataObject = (SQAAnalysis)new XmlSerializer(typeof(SQAAnalysis)).Deserialize(reader);
            }
        }

        public XmlElement ToXMLElement()
        {
            XmlDocument document = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                // The object is serialised into memory first and then loaded into a new
                // XmlDocument; without resetting Position to 0 the load would start at the end of
                // the stream and find no content.
                new XmlSerializer(typeof(SQAAnalysis)).Serialize(stream, dataObject);
                stream.Position = 0;
                document.Load(stream);
            }
            // The element belongs to the new XmlDocument, so a caller adding it to another
            // document has to import it there first with XmlDocument.ImportNode.
            return document.DocumentElement;
        }

        #region Parameters

        /// <summary>
        /// Shortcut to the SQA_1_0 parameters; every parameter property below goes through it.
        /// </summary>
        private CParameters Parameters
        {
            get { return dataObject.SQA_1_0.Parameters; }
        }

        public decimal APeakReductionFactor
        {
            get
            {
                // The start value comes from Analysis for the system type in SystemSettings at the
                // moment of this read, so the value stored for an unset factor depends on which
                // system type is current when it is first read.
                if (!Parameters.__APeakReductionFactorSpecified)
                {
                    Parameters.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(SystemSettings.Value.SystemType);
                }
                return Parameters.APeakReductionFactor;
            }
            set { Parameters.APeakReductionFactor = value; }
        }

        public decimal RLUCutOffCheckedValue
        {
            get
            {
                // Same pattern for the check limit of the RLU cut-off; the failed limit below has
                // its own flag and start value, so one limit can be stored while the other is
                // still unset.
                if (!Parameters.RLUCutOff.__CheckLimitSpecified)
                {
                    Parameters.RLUCutOff.CheckLimit = Analysis.GetRLUCutOffCheckValueStartValue(SystemSettings.Value.SystemType);
                }
                return Parameters.RLUCutOff.CheckLimit;
            }
            set { Parameters.RLUCutOff.CheckLimit = value; }
        }

        public decimal RLUCutOffFailedValue
        {
            get
            {
                if (!Parameters.RLUCutOff.__FailedLimitSpecified)
                {
                    Parameters.RLUCutOff.FailedLimit = Analysis.GetRLUCutOffFailedValueStartValue(SystemSettings.Value.SystemType);
                }
                return Parameters.RLUCutOff.FailedLimit;
            }
            set { Parameters.RLUCutOff.FailedLimit = value; }
        }

        public int QualityControlWindow
        {
            get
            {
                if (!Parameters.__QualityControlWindowSpecified)
                {
                    // The window's start value is a fixed Analysis value, not one chosen per
                    // system type.
                    Parameters.QualityControlWindow = Analysis.QualityControlWindowStartValue;
                }
                return Parameters.QualityControlWindow;
            }
            set { Parameters.QualityControlWindow = value; }
        }

        public bool Homopolymer
        {
            get
            {
                // The three bool parameters fill in fixed Analysis start values the same way; a
                // stored false is kept, because only the Specified flag, not the value, decides
                // whether to default.
                if (!Parameters.__HomoPolymerSpecified)
                {
                    Parameters.HomoPolymer = Analysis.HomoPolymerStartValue;
                }
                return Parameters.HomoPolymer;
            }
            set { Parameters.HomoPolymer = value; }
        }

        public bool MinusShiftCompensation
        {
            get
            {
                if (!Parameters.__MinusShiftCompSpecified)
                {
                    Parameters.MinusShiftComp = Analysis.MinusShiftCompensationStartValue;
                }
                return Parameters.MinusShiftComp;
            }
            set { Parameters.MinusShiftComp = value; }
        }

        public bool PlusShiftCompensation
        {
            get
            {
                if (!Parameters.__PlusShiftCompSpecified)
                {
                    Parameters.PlusShiftComp = Analysis.PlusShiftCompensationStartValue;
                }
                return Parameters.PlusShiftComp;
            }
            set { Parameters.PlusShiftComp = value; }
        }

        /// <summary>
        /// Null when no known dispensations are set.
        /// </summary>
        public int[] GetKnownDispensations()
        {
            // Only null gives a null result; any stored string, including one set from an empty
            // array, goes to ArrayAsString.ToIntegers.
            return dataObject.SQA_1_0.KnownDisp == null ? null : ArrayAsString.ToIntegers(dataObject.SQA_1_0.KnownDisp);
        }

        public void SetKnownDispensations(int[] knownDisps)
        {
            // A null array is stored as null so GetKnownDispensations returns null again, keeping
            // "not set" apart from a set list.
            dataObject.SQA_1_0.KnownDisp = knownDisps == null ? null : ArrayAsString.ToString(knownDisps);
        }

        public string Note
        {
            get { return dataObject.SQA_1_0.Note; }
            set { dataObject.SQA_1_0.Note = value; }
        }

        public string DispOrder
        {
            get { return dataObject.SQA_1_0.DispOrder; }
            set { dataObject.SQA_1_0.DispOrder = value; }
        }

        public string ShortDispOrder
        {
            // ShortDisp is stored apart from DispOrder; setting one does not change the other.
            get { return dataObject.SQA_1_0.ShortDisp; }
            set { dataObject.SQA_1_0.ShortDisp = value; }
        }

        #endregion Parameters

        #region Result

        private CResult Result
        {
            get { return dataObject.SQA_1_0.Result; }
        }

        public string OriginalBaseCalledSeq
        {
            // Writing the original sequence leaves an already stored current sequence untouched,
            // so a later IsBaseCalledSeqChanged compares that current sequence against the new
            // original.
            get { return Result.OriginalBaseCalledSequence; }
            set { Result.OriginalBaseCalledSequence = value; }
        }

        public string CurrentBaseCalledSeq
        {
            get { return Result.CurrentBaseCalledSequence ?? Result.OriginalBaseCalledSequence; }
            // Assigning null clears the edit and the getter reads the original again; storing a
            // copy equal to the original also counts as unchanged in IsBaseCalledSeqChanged.
            set { Result.CurrentBaseCalledSequence = value; }
        }

        public double NormAmp
        {
            get { return dataObject.SQA_1_0.NormAmp; }
            set { dataObject.SQA_1_0.NormAmp = value; }
        }

        public int[] GetOriginalClassification()
        {
            // Unlike the known dispensations, there is no null check here; the stored string goes
            // straight to ArrayAsString.ToIntegers.
            return ArrayAsString.ToIntegers(dataObject.SQA_1_0.OriginalClassification);
        }

        public void SetOriginalClassification(int[] classification)
        {
            dataObject.SQA_1_0.OriginalClassification = ArrayAsString.ToString(classification);
        }

        public int[] GetCurrentClassification()
        {
            // While no current classification is stored the original string is parsed, so the
            // result equals GetOriginalClassification until SetCurrentClassification runs.
            return ArrayAsString.ToIntegers(dataObject.SQA_1_0.CurrentClassification ?? dataObject.SQA_1_0.OriginalClassification);
        }

        public void SetCurrentClassification(int[] classification)
        {
            dataObject.SQA_1_0.CurrentClassification = ArrayAsString.ToString(classification);
        }

        public void SetNormalizedSignalValues(string values)
        {
            // The string is stored exactly as given; GetNormalizedSignalValues parses it with
            // ArrayAsString.ToDecimals, so it must be in the format that method reads.
            dataObject.SQA_1_0.NormalizedSingelValues = values;
        }

        public decimal[] GetNormalizedSignalValues()
        {
            return ArrayAsString.ToDecimals(dataObject.SQA_1_0.NormalizedSingelValues);
        }

        /// <summary>
        /// Keeps one curve for each row (the row being its level), one value for each dispensation.
        /// </summary>
        public void SetDropOffFunctions(double[,] curves)
        {
            // Old curves are removed first so the stored list holds exactly the rows of the new
            // array; otherwise a level set earlier would stay, and GetDropOffFunctions, which
            // returns the first match, could return the older curve.
            dataObject.SQA_1_0.DropOffCurves.Clear();
            for (int level = 0; level < curves.GetLength(0); level++)
            {
                // Each row is copied into its own one-dimensional array because a row of a
                // rectangular array cannot be passed on as double[]. For a 3 by 40 array this
                // stores three curves, with Levels 0, 1 and 2, each holding 40 values.
                double[] values = new double[curves.GetLength(1)];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = curves[level, i];
                }
                CDropOff curve = new CDropOff();
                curve.Level = level;
                curve.Values = ArrayAsString.ToString(values);
                dataObject.SQA_1_0.DropOffCurves.Add(curve);
            }
        }

        /// <summary>
        /// Null when the result has no curve of that level.
        /// </summary>
        public double[] GetDropOffFunctions(int level)
        {
            // Linear search in stored order; the first curve with that level wins, and an empty
            // list or a missing level gives null.
            foreach (CDropOff curve in dataObject.SQA_1_0.DropOffCurves)
            {
                if (curve.Level == level)
                {
                    return ArrayAsString.ToDoubles(curve.Values);
                }
            }
            return null;
        }

        public void SetOriginalQuality(int goodBases, int uncertainBases, int failedBases, int goodDisp, int uncertainDisp, int failedDisp)
        {
            // Both setters write all six counts of the chosen quality object in one call through
            // SetQuality, which checks neither their sums nor their signs.
            SetQuality(Result.OriginalQuality, goodBases, uncertainBases, failedBases, goodDisp, uncertainDisp, failedDisp);
        }

        public void SetCurrentQuality(int goodBases, int uncertainBases, int failedBases, int goodDisp, int uncertainDisp, int failedDisp)
        {
            SetQuality(Result.CurrentQuality, goodBases, uncertainBases, failedBases, goodDisp, uncertainDisp, failedDisp);
        }

        private static void SetQuality(CQuality quality, int goodBases, int uncertainBases, int failedBases, int goodDisp, int uncertainDisp, int failedDisp)
        {
            quality.GoodBases = goodBases;
            quality.UncertainBases = uncertainBases;
            quality.FailedBases = failedBases;
            quality.GoodDisp = goodDisp;
            quality.UncertainDisp = uncertainDisp;
            quality.FailedDisp = failedDisp;
        }

        private CQuality CurrentQuality
        {
            // Reads the backing field __CurrentQuality rather than a property, and falls back to
            // the original object while that field is null, so before any current quality exists
            // the current getters below return the original counts.
            get { return Result.__CurrentQuality ?? Result.OriginalQuality; }
        }

        public int GetNumOriginalQualityGoodBases() { return Result.OriginalQuality.GoodBases; }
        public int GetNumOriginalQualityUncertainBases() { return Result.OriginalQuality.UncertainBases; }
        public int GetNumOriginalQualityFailedBases() { return Result.OriginalQuality.FailedBases; }
        public int GetNumCurrentQualityGoodBases() { return CurrentQuality.GoodBases; }
        public int GetNumCurrentQualityUncertainBases() { return CurrentQuality.UncertainBases; }
        public int GetNumCurrentQualityFailedBases() { return CurrentQuality.FailedBases; }
        public int GetNumCurrentQualityGoodDisp() { return CurrentQuality.GoodDisp; }
        public int GetNumCurrentQualityUncertainDisp() { return CurrentQuality.UncertainDisp; }
        public int GetNumCurrentQualityFailedDisp() { return CurrentQuality.FailedDisp; }

        public bool IsBaseCalledSeqChanged()
        {
            // String != compares by value and case-sensitively; since the current sequence falls
            // back to the original, an unedited result gives false.
            return CurrentBaseCalledSeq != OriginalBaseCalledSeq;
        }

        public bool IsQualityChanged()
        {
            // When no current quality is stored, current is the original object itself, so every
            // count matches and the result is false.
            CQuality original = Result.OriginalQuality, current = CurrentQuality;
            return current.GoodBases != original.GoodBases || current.UncertainBases != original.UncertainBases
                || current.FailedBases != original.FailedBases || current.GoodDisp != original.GoodDisp
                || current.UncertainDisp != original.UncertainDisp || current.FailedDisp != original.FailedDisp;
        }

        public bool IsEdited()
        {
            // Classification edits are not part of this check; only the base calls and the six
            // quality counts are compared.
            return IsBaseCalledSeqChanged() || IsQualityChanged();
        }

        public DateTime? CurrentBaseCalledSequenceEditedDate()
        {
            // The stored date is used only when its Specified flag is set; otherwise the result is
            // null, so an unset date is never reported as a default DateTime.
            return Result.__CurrentBaseCalledSequenceEditedDateSpecified ? Result.CurrentBaseCalledSequenceEditedDate : (DateTime?)null;
        }

        public string CurrentBaseCalledSequenceEditBy()
        {
            return Result.CurrentBaseCalledSequenceEditedBy;
        }

        public void SetCurrentBaseCalledSequenceEditedDateAndEditedBy()
        {
            // Stamps the name of the PyroSmartUser instance and DateTime.Now in local time; it
            // changes neither sequence, so setting the sequence and stamping it are separate
            // calls.
            Result.CurrentBaseCalledSequenceEditedBy = PyroSmartUser.Instance().Name;
            Result.CurrentBaseCalledSequenceEditedDate = DateTime.Now;
        }

        public DateTime? CurrentQualityEditedDate()
        {
            return Result.__CurrentQualityEditedDateSpecified ? Result.CurrentQualityEditedDate : (DateTime?)null;
        }

        public string CurrentQualityEditBy()
        {
            return Result.CurrentQualityEditedBy;
        }

        public void SetCurrentQualityEditedDateAndEditedBy()
        {
            // The same stamp for quality edits, kept apart from the base-call stamp.
            Result.CurrentQualityEditedBy = PyroSmartUser.Instance().Name;
            Result.CurrentQualityEditedDate = DateTime.Now;
        }

        #endregion Result

        #region Warnings

        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            CWarning warning = new CWarning();
            warning.Message = message;
            // Severity is converted by name, and Enum.Parse throws ArgumentException if a
            // WarningSeverity name has no STWarningSeverity member of the same name; the type goes
            // through ToWarningType instead, which never throws.
            warning.Severity = (STWarningSeverity)Enum.Parse(typeof(STWarningSeverity), severity.ToString());
            warning.Type = ToWarningType(type);
            Result.WarningCollection.Add(warning);
        }

        public IRegionWarning[] GetWarnings()
        {
            // Builds a new array of new Warning objects on each call, one for each stored warning
            // in stored order; changes to the returned array do not reach the stored collection.
            IRegionWarning[] warnings = new IRegionWarning[Result.WarningCollection.Count];
            for (int i = 0; i < warnings.Length; i++)
            {
                CWarning warning = Result.WarningCollection[i];
                warnings[i] = new Warning(warning.Message,
                    (WarningSeverity)Enum.Parse(typeof(WarningSeverity), warning.Severity.ToString()),
                    (WarningType)Enum.Parse(typeof(WarningType), warning.Type.ToString()));
            }
            return warnings;
        }

        /// <summary>
        /// A run file keeps the types Normal, Information, Pass and SignalToNoise; a warning of
        /// another type is kept as Normal.
        /// </summary>
        private static STWarningType ToWarningType(WarningType type)
        {
            STWarningType stored;
            // TryParse matches the name case-sensitively; any name not found in STWarningType
            // gives Normal.
            return Enum.TryParse(type.ToString(), out stored) ? stored : STWarningType.Normal;
        }

        /// <summary>
        /// A stored warning of the whole well.
        /// </summary>
        private class Warning : IRegionWarning
        {
            private readonly string _message;
            private readonly WarningSeverity _severity;
            private readonly WarningType _type;

            public Warning(string message, WarningSeverity severity, WarningType type)
            {
                _message = message;
                _severity = severity;
                _type = type;
            }

            public int? RegionIndex
            {
                // Always null, because these warnings are not tied to any region.
                get { return null; }
            }

            public string Message
            {
                get { return _message; }
            }

            public WarningSeverity Severity
            {
                get { return _severity; }
            }

            public WarningType Type
            {
                get { return _type; }
            }
        }

        #endregion Warnings
    }
}
