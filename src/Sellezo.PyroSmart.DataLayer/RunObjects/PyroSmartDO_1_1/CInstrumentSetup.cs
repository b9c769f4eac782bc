/*
 * Describes an instrument setup as classes that XmlSerializer maps to XML. CInstrumentSetup holds
 * name, creator, date and note as attributes, plus up to three parameter elements, one per
 * instrument type. CInstrumentParameters holds the attributes that all three types share; each
 * subclass writes them under its own type name, and CPyretInstrumentParameters adds more. The
 * serializer reads and writes only the public double-underscore fields, and the XmlIgnore
 * properties pass values through. The object-valued getters create the child on first read, so
 * reading a property changes what the next save writes and which parameter field is set.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// An instrument setup: name, creator, creation date, note and the parameter set of one
    /// instrument type. InstrumentSetupServices tells the type from which parameter field is set,
    /// so it reads the double-underscore fields; the properties create the set on first read.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CInstrumentSetup", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CInstrumentSetup {

        /// <summary>
        /// A null name leaves the attribute out when written, and a file without the attribute
        /// loads it back as null; the same holds for CreatedBy and Note.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Name", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Name;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedBy", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// DateTime is a value type, so this attribute is written on every save; a setup whose date
        /// was never set carries DateTime.MinValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedDate", Form=XmlSchemaForm.Unqualified, DataType="dateTime")]
        public DateTime __CreatedDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Note", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Note;

        /// <summary>
        /// With IsNullable false, a null field writes no element and an absent element loads as
        /// null. Setting this field marks the setup as this instrument type, and nothing in this
        /// class clears the other two parameter fields when one is set. For example, a setup loaded
        /// with only a PyretInstrumentParameters element has the other two fields null until their
        /// properties are read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CPririRaIDInstrumentParameters), ElementName="PririRaIDInstrumentParameters", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CPririRaIDInstrumentParameters __PririRaIDInstrumentParameters;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CPririRaMDInstrumentParameters), ElementName="PririRaMDInstrumentParameters", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CPririRaMDInstrumentParameters __PririRaMDInstrumentParameters;

        /// <summary>
        /// Only under this element do the fan, lid and cooling attributes of
        /// CPyretInstrumentParameters appear in the XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CPyretInstrumentParameters), ElementName="PyretInstrumentParameters", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CPyretInstrumentParameters __PyretInstrumentParameters;

        /// <summary>
        /// Marked XmlIgnore so the serializer writes each value once, through its field, rather
        /// than again as an element for the public property.
        /// </summary>
        [XmlIgnore]
        public string Name { get { return __Name; } set { __Name = value; } }

        [XmlIgnore]
        public string CreatedBy { get { return __CreatedBy; } set { __CreatedBy = value; } }

        [XmlIgnore]
        public DateTime CreatedDate { get { return __CreatedDate; } set { __CreatedDate = value; } }

        [XmlIgnore]
        public string Note { get { return __Note; } set { __Note = value; } }

        [XmlIgnore]
        public CPririRaIDInstrumentParameters PririRaIDInstrumentParameters {
            // Reading creates and stores a parameter set with every value zero and ESFlag false.
            // The setup then saves a PririRaIDInstrumentParameters element and counts as that type
            // for any code testing the field. To ask which type a setup is without changing it,
            // test __PririRaIDInstrumentParameters for null.
            get {
                if (__PririRaIDInstrumentParameters == null) {
                    __PririRaIDInstrumentParameters = new CPririRaIDInstrumentParameters();
                }
                return __PririRaIDInstrumentParameters;
            }
            // Assigning null drops the element from the next save; the next read of the property
            // then creates a fresh set.
            set { __PririRaIDInstrumentParameters = value; }
        }

        [XmlIgnore]
        public CPririRaMDInstrumentParameters PririRaMDInstrumentParameters {
            // Same create-on-read as the PririRaID getter: reading this on a setup of another type
            // adds a second, zeroed parameter set.
            get {
                if (__PririRaMDInstrumentParameters == null) {
                    __PririRaMDInstrumentParameters = new CPririRaMDInstrumentParameters();
                }
                return __PririRaMDInstrumentParameters;
            }
            set { __PririRaMDInstrumentParameters = value; }
        }

        [XmlIgnore]
        public CPyretInstrumentParameters PyretInstrumentParameters {
            // Creates on read like the other two; a new Pyret set also has fan speed and every lid
            // and cooling temperature at zero.
            get {
                if (__PyretInstrumentParameters == null) {
                    __PyretInstrumentParameters = new CPyretInstrumentParameters();
                }
                return __PyretInstrumentParameters;
            }
            set { __PyretInstrumentParameters = value; }
        }
    }

    /// <summary>
    /// The parameters every instrument type has: block temperature, mixer speed, cycle time,
    /// pressures and pulse and priming times of nucleotides and reagents, and whether enzyme and
    /// substrate are dispensed (ESFlag). Times and temperatures are decimal, pressures and the
    /// cycle time whole numbers; every attribute is always written.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CInstrumentParameters", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CInstrumentParameters {

        /// <summary>
        /// Every field here is a value type, so a missing attribute leaves 0 (or false) on load,
        /// which cannot be told apart from a stored 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="BlockTemperature", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __BlockTemperature;

        /// <summary>
        /// Each ...Diff field sits beside the value of the same name; this class stores both as
        /// given and relates them in no way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="BlockTemperatureDiff", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __BlockTemperatureDiff;

        /// <summary>
        /// Stored as decimal, so fractional values keep every digit through a save and load,
        /// written in the invariant XML number format.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="MixerSpeed", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __MixerSpeed;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="MixerSpeedDiff", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __MixerSpeedDiff;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="EnzymemixPulseTime", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __EnzymemixPulseTime;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="NucleotidePrimingTime", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __NucleotidePrimingTime;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="NucleotidePulseTime", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __NucleotidePulseTime;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ReagentPrimingTime", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __ReagentPrimingTime;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SubstratePulseTime", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __SubstratePulseTime;

        /// <summary>
        /// Fields with DataType int must hold whole numbers within Int32 range in the file, or
        /// loading the document fails; decimal attributes likewise must parse as xsd:decimal.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CycleTime", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __CycleTime;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="NucleotidePressure", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __NucleotidePressure;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="NucleotidePressureDiff", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __NucleotidePressureDiff;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="NucleotidePrimingPressure", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __NucleotidePrimingPressure;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="NucleotidePrimingPressureDiff", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __NucleotidePrimingPressureDiff;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ReagentPressure", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __ReagentPressure;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ReagentPressureDiff", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __ReagentPressureDiff;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ReagentPrimingPressure", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __ReagentPrimingPressure;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ReagentPrimingPressureDiff", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __ReagentPrimingPressureDiff;

        /// <summary>
        /// Read as xsd:boolean, so the file may hold true, false, 1 or 0; it is written back as
        /// true or false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ESFlag", Form=XmlSchemaForm.Unqualified, DataType="boolean")]
        public bool __ESFlag;

        /// <summary>
        /// The properties store any value as given, with no range or sign check; setting CycleTime
        /// to -1, for example, is kept and written as -1.
        /// </summary>
        [XmlIgnore]
        public decimal BlockTemperature { get { return __BlockTemperature; } set { __BlockTemperature = value; } }

        [XmlIgnore]
        public decimal BlockTemperatureDiff { get { return __BlockTemperatureDiff; } set { __BlockTemperatureDiff = value; } }

        [XmlIgnore]
        public decimal MixerSpeed { get { return __MixerSpeed; } set { __MixerSpeed = value; } }

        [XmlIgnore]
        public decimal MixerSpeedDiff { get { return __MixerSpeedDiff; } set { __MixerSpeedDiff = value; } }

        [XmlIgnore]
        public decimal EnzymemixPulseTime { get { return __EnzymemixPulseTime; } set { __EnzymemixPulseTime = value; } }

        [XmlIgnore]
        public decimal NucleotidePrimingTime { get { return __NucleotidePrimingTime; } set { __NucleotidePrimingTime = value; } }

        [XmlIgnore]
        public decimal NucleotidePulseTime { get { return __NucleotidePulseTime; } set { __NucleotidePulseTime = value; } }

        [XmlIgnore]
        public decimal ReagentPrimingTime { get { return __ReagentPrimingTime; } set { __ReagentPrimingTime = value; } }

        [XmlIgnore]
        public decimal SubstratePulseTime { get { return __SubstratePulseTime; } set { __SubstratePulseTime = value; } }

        [XmlIgnore]
        public int CycleTime { get { return __CycleTime; } set { __CycleTime = value; } }

        [XmlIgnore]
        public int NucleotidePressure { get { return __NucleotidePressure; } set { __NucleotidePressure = value; } }

        [XmlIgnore]
        public int NucleotidePressureDiff { get { return __NucleotidePressureDiff; } set { __NucleotidePressureDiff = value; } }

        [XmlIgnore]
        public int NucleotidePrimingPressure { get { return __NucleotidePrimingPressure; } set { __NucleotidePrimingPressure = value; } }

        [XmlIgnore]
        public int NucleotidePrimingPressureDiff { get { return __NucleotidePrimingPressureDiff; } set { __NucleotidePrimingPressureDiff = value; } }

        [XmlIgnore]
        public int ReagentPressure { get { return __ReagentPressure; } set { __ReagentPressure = value; } }

        [XmlIgnore]
        public int ReagentPressureDiff { get { return __ReagentPressureDiff; } set { __ReagentPressureDiff = value; } }

        [XmlIgnore]
        public int ReagentPrimingPressure { get { return __ReagentPrimingPressure; } set { __ReagentPrimingPressure = value; } }

        [XmlIgnore]
        public int ReagentPrimingPressureDiff { get { return __ReagentPrimingPressureDiff; } set { __ReagentPrimingPressureDiff = value; } }

        [XmlIgnore]
        public bool ESFlag { get { return __ESFlag; } set { __ESFlag = value; } }
    }

    /// <summary>
    /// Adds nothing to the base. Its own XML type name keeps it a separate schema type, and the
    /// CInstrumentSetup field it is assigned to, which is typed to this exact class, decides the
    /// element name.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CPririRaIDInstrumentParameters", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPririRaIDInstrumentParameters : CInstrumentParameters {
    }

    /// <summary>
    /// Same shape as CPririRaIDInstrumentParameters; the two differ only in type name and in the
    /// field that holds them.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CPririRaMDInstrumentParameters", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPririRaMDInstrumentParameters : CInstrumentParameters {
    }

    /// <summary>
    /// The Pyret parameters add the fan, the process chamber lid and the cooling.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CPyretInstrumentParameters", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPyretInstrumentParameters : CInstrumentParameters {

        /// <summary>
        /// Written on the same element as the base attributes. As value types, these seven extra
        /// fields are also written on every save and load as 0 when absent.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ProcessChamberLidTemperature", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __ProcessChamberLidTemperature;

        /// <summary>
        /// Paired like the base ...Diff fields; ProcessChamberLidTemperature and CoolingTemperature
        /// each have a Diff, while StopProcessChamberLidTemperature, StartCoolingTemperature and
        /// FanSpeed have none.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ProcessChamberLidTemperatureDiff", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __ProcessChamberLidTemperatureDiff;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="StopProcessChamberLidTemperature", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __StopProcessChamberLidTemperature;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="StartCoolingTemperature", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __StartCoolingTemperature;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CoolingTemperature", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __CoolingTemperature;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CoolingTemperatureDiff", Form=XmlSchemaForm.Unqualified, DataType="decimal")]
        public decimal __CoolingTemperatureDiff;

        /// <summary>
        /// A whole number like the base pressures, so the file value must fit Int32.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="FanSpeed", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __FanSpeed;

        /// <summary>
        /// Pass-through properties that store any value with no check.
        /// </summary>
        [XmlIgnore]
        public decimal ProcessChamberLidTemperature { get { return __ProcessChamberLidTemperature; } set { __ProcessChamberLidTemperature = value; } }

        [XmlIgnore]
        public decimal ProcessChamberLidTemperatureDiff { get { return __ProcessChamberLidTemperatureDiff; } set { __ProcessChamberLidTemperatureDiff = value; } }

        [XmlIgnore]
        public decimal StopProcessChamberLidTemperature { get { return __StopProcessChamberLidTemperature; } set { __StopProcessChamberLidTemperature = value; } }

        [XmlIgnore]
        public decimal StartCoolingTemperature { get { return __StartCoolingTemperature; } set { __StartCoolingTemperature = value; } }

        [XmlIgnore]
        public decimal CoolingTemperature { get { return __CoolingTemperature; } set { __CoolingTemperature = value; } }

        [XmlIgnore]
        public decimal CoolingTemperatureDiff { get { return __CoolingTemperatureDiff; } set { __CoolingTemperatureDiff = value; } }

        [XmlIgnore]
        public int FanSpeed { get { return __FanSpeed; } set { __FanSpeed = value; } }
    }
}
