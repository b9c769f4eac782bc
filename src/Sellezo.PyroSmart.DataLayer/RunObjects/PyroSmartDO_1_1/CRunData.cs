/*
 * Models the recorded half of a run for XmlSerializer in the PyroSmartDO.NS namespace, with the
 * same layout as the analysis classes. Public double-underscore fields carry the XML mapping,
 * XmlIgnore properties wrap them, and getters for child objects create empty ones on first read.
 * In CRunData, the scalars and the run-wide timestamp array become attributes. The instrument, the
 * event list, six environment series and the per-well data become child elements. Number arrays
 * are written as single attributes holding space-separated values. CWellData's optional doubles
 * use Specified flags that its property setters raise, so only values set through code or read
 * from XML are written.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// The data recorded during a run: the version of the program that ran it, start and end dates
    /// (text), how the run ended, the picture timestamps, the instrument, the events, the environment
    /// series and the data of each well. RunDataServices reads and writes it.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CRunData", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRunData {

        /// <summary>
        /// The four version parts are plain int attributes, always written and 0 when never set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Major", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Major;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Minor", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Minor;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Build", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Build;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Revision", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Revision;

        /// <summary>
        /// Dates are held as free text, not DateTime, so no format is enforced or parsed here; a
        /// null leaves the attribute out.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="StartDate", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __StartDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="EndDate", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __EndDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Termination", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Termination;

        /// <summary>
        /// A long[] mapped to an attribute is written as one space-separated list, e.g.
        /// TimeStamps="0 1500 3000"; a null array omits the attribute.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="TimeStamps", Form=XmlSchemaForm.Unqualified)]
        public long[] __TimeStamps;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CInstrument), ElementName="Instrument", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CInstrument __Instrument;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(RunEvents), ElementName="RunEvents", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public RunEvents __RunEvents;

        /// <summary>
        /// Six fields share CEnvironmentData and differ only in ElementName, so the element name
        /// alone tells the series apart on reading. Changing an ElementName means elements written
        /// under the old name no longer land in this field.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CEnvironmentData), ElementName="BlockTemperature", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CEnvironmentData __BlockTemperature;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CEnvironmentData), ElementName="EnvironmentTemperature", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CEnvironmentData __EnvironmentTemperature;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CEnvironmentData), ElementName="MixerSpeed", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CEnvironmentData __MixerSpeed;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CEnvironmentData), ElementName="Pressure", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CEnvironmentData __Pressure;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CEnvironmentData), ElementName="ProcessChamberLidTemperature", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CEnvironmentData __ProcessChamberLidTemperature;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CEnvironmentData), ElementName="CoolerTemperature", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CEnvironmentData __CoolerTemperature;

        /// <summary>
        /// Each well's data is a WellData element repeated directly under CRunData, without a
        /// wrapper element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellData), ElementName="WellData", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellDataCollection __WellDataCollection;

        [XmlIgnore]
        public int Major { get { return __Major; } set { __Major = value; } }

        [XmlIgnore]
        public int Minor { get { return __Minor; } set { __Minor = value; } }

        [XmlIgnore]
        public int Build { get { return __Build; } set { __Build = value; } }

        [XmlIgnore]
        public int Revision { get { return __Revision; } set { __Revision = value; } }

        [XmlIgnore]
        public string StartDate { get { return __StartDate; } set { __StartDate = value; } }

        [XmlIgnore]
        public string EndDate { get { return __EndDate; } set { __EndDate = value; } }

        [XmlIgnore]
        public string Termination { get { return __Termination; } set { __Termination = value; } }

        [XmlIgnore]
        public long[] TimeStamps { get { return __TimeStamps; } set { __TimeStamps = value; } }

        /// <summary>
        /// Reading Instrument on a run that had none stores an empty CInstrument, which then
        /// serializes as an Instrument element with no attributes.
        /// </summary>
        [XmlIgnore]
        public CInstrument Instrument {
            get {
                if (__Instrument == null) {
                    __Instrument = new CInstrument();
                }
                return __Instrument;
            }
            set { __Instrument = value; }
        }

        [XmlIgnore]
        public RunEvents RunEvents {
            get {
                if (__RunEvents == null) {
                    __RunEvents = new RunEvents();
                }
                return __RunEvents;
            }
            set { __RunEvents = value; }
        }

        /// <summary>
        /// Each of the six environment getters creates its own empty series. A read alone yields an
        /// element with neither Values nor TimeStamps, since both arrays start null.
        /// </summary>
        [XmlIgnore]
        public CEnvironmentData BlockTemperature {
            get {
                if (__BlockTemperature == null) {
                    __BlockTemperature = new CEnvironmentData();
                }
                return __BlockTemperature;
            }
            set { __BlockTemperature = value; }
        }

        [XmlIgnore]
        public CEnvironmentData EnvironmentTemperature {
            get {
                if (__EnvironmentTemperature == null) {
                    __EnvironmentTemperature = new CEnvironmentData();
                }
                return __EnvironmentTemperature;
            }
            set { __EnvironmentTemperature = value; }
        }

        [XmlIgnore]
        public CEnvironmentData MixerSpeed {
            get {
                if (__MixerSpeed == null) {
                    __MixerSpeed = new CEnvironmentData();
                }
                return __MixerSpeed;
            }
            set { __MixerSpeed = value; }
        }

        [XmlIgnore]
        public CEnvironmentData Pressure {
            get {
                if (__Pressure == null) {
                    __Pressure = new CEnvironmentData();
                }
                return __Pressure;
            }
            set { __Pressure = value; }
        }

        [XmlIgnore]
        public CEnvironmentData ProcessChamberLidTemperature {
            get {
                if (__ProcessChamberLidTemperature == null) {
                    __ProcessChamberLidTemperature = new CEnvironmentData();
                }
                return __ProcessChamberLidTemperature;
            }
            set { __ProcessChamberLidTemperature = value; }
        }

        [XmlIgnore]
        public CEnvironmentData CoolerTemperature {
            get {
                if (__CoolerTemperature == null) {
                    __CoolerTemperature = new CEnvironmentData();
                }
                return __CoolerTemperature;
            }
            set { __CoolerTemperature = value; }
        }

        [XmlIgnore]
        public CWellDataCollection WellDataCollection {
            get {
                if (__WellDataCollection == null) {
                    __WellDataCollection = new CWellDataCollection();
                }
                return __WellDataCollection;
            }
            set { __WellDataCollection = value; }
        }
    }

    /// <summary>
    /// The instrument a run was made on; InstrumentType is a SystemType name.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CInstrument", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CInstrument {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Name", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Name;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SerialNumber", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __SerialNumber;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="IPNumber", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __IPNumber;

        /// <summary>
        /// Kept as a string rather than an enum, so any text round-trips unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="InstrumentType", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __InstrumentType;

        [XmlIgnore]
        public string Name { get { return __Name; } set { __Name = value; } }

        [XmlIgnore]
        public string SerialNumber { get { return __SerialNumber; } set { __SerialNumber = value; } }

        [XmlIgnore]
        public string IPNumber { get { return __IPNumber; } set { __IPNumber = value; } }

        [XmlIgnore]
        public string InstrumentType { get { return __InstrumentType; } set { __InstrumentType = value; } }
    }

    /// <summary>
    /// The events of a run as one element holding repeated RunEvent children, in the order they came.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="RunEvents", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class RunEvents {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(RunEvent), ElementName="RunEvent", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public RunEventCollection __RunEventCollection;

        /// <summary>
        /// DispId(-4) marks this as the COM enumerator. It also lets C# foreach run over RunEvents
        /// directly, yielding items as object in list order.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return RunEventCollection.GetEnumerator();
        }

        /// <summary>
        /// Count goes through the lazy property, so asking a fresh RunEvents for its count creates
        /// an empty list and returns 0 instead of throwing.
        /// </summary>
        [XmlIgnore]
        public int Count {
            get { return RunEventCollection.Count; }
        }

        [XmlIgnore]
        public RunEventCollection RunEventCollection {
            get {
                if (__RunEventCollection == null) {
                    __RunEventCollection = new RunEventCollection();
                }
                return __RunEventCollection;
            }
            set { __RunEventCollection = value; }
        }
    }

    /// <summary>
    /// One event of a run: message, time (in the run's clock), type and severity.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="RunEvent", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class RunEvent {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Message", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Message;

        /// <summary>
        /// A value type with no Specified partner, so it is always written, as 0 if never set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Timestamp", Form=XmlSchemaForm.Unqualified, DataType="long")]
        public long __Timestamp;

        /// <summary>
        /// Enum attributes are written by member name, e.g. Type="UserAction". A field never set
        /// holds the enum's first member, so a fresh RunEvent serializes as Type="Assay"
        /// Severity="Error". Renaming a member stops XML using the old name from being read;
        /// reordering changes the int values but not the XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Type", Form=XmlSchemaForm.Unqualified)]
        public RunEventTypeST __Type;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Severity", Form=XmlSchemaForm.Unqualified)]
        public RunEventSeverityST __Severity;

        [XmlIgnore]
        public string Message { get { return __Message; } set { __Message = value; } }

        [XmlIgnore]
        public long Timestamp { get { return __Timestamp; } set { __Timestamp = value; } }

        [XmlIgnore]
        public RunEventTypeST Type { get { return __Type; } set { __Type = value; } }

        [XmlIgnore]
        public RunEventSeverityST Severity { get { return __Severity; } set { __Severity = value; } }
    }

    /// <summary>
    /// Typed list of events. Add returns its argument, and the indexer casts on every read,
    /// throwing InvalidCastException for an item of another type.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RunEventCollection : ArrayList {
        public RunEvent Add(RunEvent obj) { base.Add(obj); return obj; }
        public new RunEvent this[int index] { get { return (RunEvent)base[index]; } set { base[index] = value; } }
    }

    /// <summary>
    /// Member order fixes the int values. Error is 0 here, so a new severity starts as Error, while
    /// in RunEventTypeST Error is 1 and a new type starts as Assay.
    /// </summary>
    [XmlType(Namespace=PyroSmartDO.NS)]
    public enum RunEventSeverityST { Error, High, Info, Low }

    [XmlType(Namespace=PyroSmartDO.NS)]
    public enum RunEventTypeST { Assay, Error, UserAction, Info, Warning }

    /// <summary>
    /// One series of environment measurements: the values and the times they were taken.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CEnvironmentData", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CEnvironmentData {

        /// <summary>
        /// Values and TimeStamps are separate arrays, each written as its own space-separated
        /// attribute. Nothing here keeps their lengths equal, so the i-th value lines up with the
        /// i-th time only if whoever filled them kept them in step.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Values", Form=XmlSchemaForm.Unqualified)]
        public double[] __Values;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="TimeStamps", Form=XmlSchemaForm.Unqualified)]
        public long[] __TimeStamps;

        [XmlIgnore]
        public double[] Values { get { return __Values; } set { __Values = value; } }

        [XmlIgnore]
        public long[] TimeStamps { get { return __TimeStamps; } set { __TimeStamps = value; } }
    }

    /// <summary>
    /// The data of one well: the dispensed substances in order (with E and S for enzyme and
    /// substrate) and when each was dispensed, the intensity at each picture timestamp of the run, and
    /// the peak characteristics of the pyrogram, one value per dispensation of A, C, G or T, with the
    /// noise and S peak values.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CWellData", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellData {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="WellNr", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __WellNr;

        /// <summary>
        /// Plain text, not parsed here or checked against the lengths of the arrays below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="DispensationOrder", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __DispensationOrder;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="DispensationMoments", Form=XmlSchemaForm.Unqualified)]
        public long[] __DispensationMoments;

        /// <summary>
        /// decimal[], unlike the double[] arrays that follow, so these values are written in
        /// decimal's exact text form.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Intensities", Form=XmlSchemaForm.Unqualified)]
        public decimal[] __Intensities;

        /// <summary>
        /// The five double arrays are independent attributes; this class ties their lengths neither
        /// to DispensationOrder nor to each other.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SignalValues", Form=XmlSchemaForm.Unqualified)]
        public double[] __SignalValues;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="PeakAreas", Form=XmlSchemaForm.Unqualified)]
        public double[] __PeakAreas;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="PeakWidths", Form=XmlSchemaForm.Unqualified)]
        public double[] __PeakWidths;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SignalToNoise", Form=XmlSchemaForm.Unqualified)]
        public double[] __SignalToNoise;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="BaselineOffset", Form=XmlSchemaForm.Unqualified)]
        public double[] __BaselineOffset;

        /// <summary>
        /// Optional attributes follow XmlSerializer's Specified convention. ESNoise is written only
        /// while __ESNoiseSpecified is true, and on reading the serializer sets that flag when the
        /// attribute is present.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ESNoise", Form=XmlSchemaForm.Unqualified, DataType="double")]
        public double __ESNoise;

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; it only decides whether the paired value
        /// is written.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ESNoiseSpecified;

        /// <summary>
        /// The four S values below pair with their own Specified flags in the same way as ESNoise.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SSignalValue", Form=XmlSchemaForm.Unqualified, DataType="double")]
        public double __SSignalValue;

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SSignalValueSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SPeakArea", Form=XmlSchemaForm.Unqualified, DataType="double")]
        public double __SPeakArea;

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SPeakAreaSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SPeakWidth", Form=XmlSchemaForm.Unqualified, DataType="double")]
        public double __SPeakWidth;

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SPeakWidthSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SSignalToNoise", Form=XmlSchemaForm.Unqualified, DataType="double")]
        public double __SSignalToNoise;

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SSignalToNoiseSpecified;

        [XmlIgnore]
        public string WellNr { get { return __WellNr; } set { __WellNr = value; } }

        [XmlIgnore]
        public string DispensationOrder { get { return __DispensationOrder; } set { __DispensationOrder = value; } }

        [XmlIgnore]
        public long[] DispensationMoments { get { return __DispensationMoments; } set { __DispensationMoments = value; } }

        [XmlIgnore]
        public decimal[] Intensities { get { return __Intensities; } set { __Intensities = value; } }

        [XmlIgnore]
        public double[] SignalValues { get { return __SignalValues; } set { __SignalValues = value; } }

        [XmlIgnore]
        public double[] PeakAreas { get { return __PeakAreas; } set { __PeakAreas = value; } }

        [XmlIgnore]
        public double[] PeakWidths { get { return __PeakWidths; } set { __PeakWidths = value; } }

        [XmlIgnore]
        public double[] SignalToNoise { get { return __SignalToNoise; } set { __SignalToNoise = value; } }

        [XmlIgnore]
        public double[] BaselineOffset { get { return __BaselineOffset; } set { __BaselineOffset = value; } }

        /// <summary>
        /// The setter raises the flag, so even ESNoise = 0 is written as ESNoise="0", and nothing
        /// here lowers the flag again. Assigning __ESNoise directly leaves the flag as it was, so
        /// that value is dropped on write unless the flag was already true.
        /// </summary>
        [XmlIgnore]
        public double ESNoise { get { return __ESNoise; } set { __ESNoise = value; __ESNoiseSpecified = true; } }

        /// <summary>
        /// Same flag-raising setter as ESNoise, repeated for each of the four S values.
        /// </summary>
        [XmlIgnore]
        public double SSignalValue { get { return __SSignalValue; } set { __SSignalValue = value; __SSignalValueSpecified = true; } }

        [XmlIgnore]
        public double SPeakArea { get { return __SPeakArea; } set { __SPeakArea = value; __SPeakAreaSpecified = true; } }

        [XmlIgnore]
        public double SPeakWidth { get { return __SPeakWidth; } set { __SPeakWidth = value; __SPeakWidthSpecified = true; } }

        [XmlIgnore]
        public double SSignalToNoise { get { return __SSignalToNoise; } set { __SSignalToNoise = value; __SSignalToNoiseSpecified = true; } }
    }

    /// <summary>
    /// Typed list of per-well data. Add returns its argument, and the indexer casts on every read.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellDataCollection : ArrayList {
        public CWellData Add(CWellData obj) { base.Add(obj); return obj; }
        public new CWellData this[int index] { get { return (CWellData)base[index]; } set { base[index] = value; } }
    }
}
