/*
 * Describes a run document as classes that XmlSerializer maps to XML. CRun holds the run's
 * attributes and five child elements; CRunSetup nests an instrument setup, the well setups and a
 * run instruction, and CPlateLayout holds a 24-well or a 96-well layout. On load the serializer
 * fills the public double-underscore fields. Code then reaches children through XmlIgnore
 * properties that create a missing child on first read, so any such read adds that element to the
 * next save. The two lists derive from ArrayList and are written as repeated elements with no
 * wrapper of their own.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// A run: name, assay type, creator, creation date, note and state (Status, read and set
    /// through RunServices), its setup, its info, the data recorded by the instrument, the analysis
    /// results and the plate layout. Records that belong to one well name it in WellNr, the well
    /// name in the run's plate layout.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CRun", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRun {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Name", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Name;

        /// <summary>
        /// Free text as far as this class goes; nothing here checks it against a set of assay
        /// types.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Type", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Type;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedBy", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// A value type, so it is always written; a run never given a date saves DateTime.MinValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedDate", Form=XmlSchemaForm.Unqualified, DataType="dateTime")]
        public DateTime __CreatedDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Note", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Note;

        /// <summary>
        /// Any text is accepted here; the field is null on a new run, and a null status is left out
        /// of the XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Status", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Status;

        /// <summary>
        /// With IsNullable false, a null child writes no element and an absent one loads as null;
        /// this holds for all five child fields.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunSetup), ElementName="RunSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunSetup __RunSetup;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunInfo), ElementName="RunInfo", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunInfo __RunInfo;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunData), ElementName="RunData", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunData __RunData;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunAnalysis), ElementName="RunAnalysis", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunAnalysis __RunAnalysis;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CPlateLayout), ElementName="PlateLayout", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CPlateLayout __PlateLayout;

        /// <summary>
        /// XmlIgnore keeps the serializer from writing the properties as extra elements, so each
        /// value goes out once, through its field.
        /// </summary>
        [XmlIgnore]
        public string Name { get { return __Name; } set { __Name = value; } }

        [XmlIgnore]
        public string Type { get { return __Type; } set { __Type = value; } }

        [XmlIgnore]
        public string CreatedBy { get { return __CreatedBy; } set { __CreatedBy = value; } }

        [XmlIgnore]
        public DateTime CreatedDate { get { return __CreatedDate; } set { __CreatedDate = value; } }

        [XmlIgnore]
        public string Note { get { return __Note; } set { __Note = value; } }

        [XmlIgnore]
        public string Status { get { return __Status; } set { __Status = value; } }

        [XmlIgnore]
        public CRunSetup RunSetup {
            // Creates and stores a new CRunSetup when none is set, so reading this on a run loaded
            // without a setup adds a RunSetup element to the next save.
            get {
                if (__RunSetup == null) {
                    __RunSetup = new CRunSetup();
                }
                return __RunSetup;
            }
            set { __RunSetup = value; }
        }

        [XmlIgnore]
        public CRunInfo RunInfo {
            get {
                if (__RunInfo == null) {
                    __RunInfo = new CRunInfo();
                }
                return __RunInfo;
            }
            set { __RunInfo = value; }
        }

        [XmlIgnore]
        public CRunData RunData {
            // Same create-on-read: to learn whether a run holds recorded data without adding a
            // RunData element, test __RunData for null.
            get {
                if (__RunData == null) {
                    __RunData = new CRunData();
                }
                return __RunData;
            }
            set { __RunData = value; }
        }

        [XmlIgnore]
        public CRunAnalysis RunAnalysis {
            // Reading creates a CRunAnalysis if one is missing, and it then saves with the run;
            // test __RunAnalysis for null to check for results.
            get {
                if (__RunAnalysis == null) {
                    __RunAnalysis = new CRunAnalysis();
                }
                return __RunAnalysis;
            }
            set { __RunAnalysis = value; }
        }

        [XmlIgnore]
        public CPlateLayout PlateLayout {
            // Creates an empty CPlateLayout, with neither well layout set, when the run has none.
            get {
                if (__PlateLayout == null) {
                    __PlateLayout = new CPlateLayout();
                }
                return __PlateLayout;
            }
            set { __PlateLayout = value; }
        }
    }

    /// <summary>
    /// The plate of the run: a 24-well or a 96-well layout. The run's code takes the 24-well
    /// layout when both are set, so a layout is dropped by setting its field to null.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CPlateLayout", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPlateLayout {

        /// <summary>
        /// Null writes no PlateLayout_24Wells element; a 96-well plate keeps this field null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(C24WellPlateLayout), ElementName="PlateLayout_24Wells", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public C24WellPlateLayout __PlateLayout_24Wells;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(C96WellPlateLayout), ElementName="PlateLayout_96Wells", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public C96WellPlateLayout __PlateLayout_96Wells;

        [XmlIgnore]
        public C24WellPlateLayout PlateLayout_24Wells {
            // Reading this on a 96-well plate creates and stores a 24-well layout with 0 columns
            // and 0 rows, and by the rule above the plate then counts as 24-well. Test
            // __PlateLayout_24Wells for null to ask which layout is set.
            get {
                if (__PlateLayout_24Wells == null) {
                    __PlateLayout_24Wells = new C24WellPlateLayout();
                }
                return __PlateLayout_24Wells;
            }
            // Assigning null is how a 24-well layout is dropped before a 96-well one is used.
            set { __PlateLayout_24Wells = value; }
        }

        [XmlIgnore]
        public C96WellPlateLayout PlateLayout_96Wells {
            // Creates on read like the 24-well getter, so reading it on a 24-well plate leaves
            // both fields set, and the 24-well one still wins.
            get {
                if (__PlateLayout_96Wells == null) {
                    __PlateLayout_96Wells = new C96WellPlateLayout();
                }
                return __PlateLayout_96Wells;
            }
            set { __PlateLayout_96Wells = value; }
        }
    }

    [Serializable()]
    [XmlType(TypeName="C24WellPlateLayout", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class C24WellPlateLayout {

        /// <summary>
        /// Column and row counts as written in the file; this class holds both as given and ties
        /// neither to 24 wells, and a new layout has both at 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Columns", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Columns;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Rows", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Rows;

        [XmlIgnore]
        public int Columns { get { return __Columns; } set { __Columns = value; } }

        [XmlIgnore]
        public int Rows { get { return __Rows; } set { __Rows = value; } }
    }

    [Serializable()]
    [XmlType(TypeName="C96WellPlateLayout", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class C96WellPlateLayout {

        /// <summary>
        /// Same two counts as in C24WellPlateLayout, stored as given; only the element name and
        /// type name set the two layouts apart.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Columns", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Columns;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Rows", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Rows;

        [XmlIgnore]
        public int Columns { get { return __Columns; } set { __Columns = value; } }

        [XmlIgnore]
        public int Rows { get { return __Rows; } set { __Rows = value; } }
    }

    /// <summary>
    /// The setup of a run: the instrument setup, one well setup per active well, and for a Pyret
    /// run the run instruction sent to the instrument.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CRunSetup", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRunSetup {

        /// <summary>
        /// The same CInstrumentSetup type as a standalone instrument setup, nested here under
        /// RunSetup.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CInstrumentSetup), ElementName="InstrumentSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CInstrumentSetup __InstrumentSetup;

        /// <summary>
        /// WellSetups is a class of its own, so its items sit inside one WellSetups element rather
        /// than directly under RunSetup.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(WellSetups), ElementName="WellSetups", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public WellSetups __WellSetups;

        /// <summary>
        /// Reading RunInstruction on a run without one creates it, and the next save then writes a
        /// RunInstruction element even for an instrument other than Pyret.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunInstruction), ElementName="RunInstruction", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunInstruction __RunInstruction;

        [XmlIgnore]
        public CInstrumentSetup InstrumentSetup {
            get {
                if (__InstrumentSetup == null) {
                    __InstrumentSetup = new CInstrumentSetup();
                }
                return __InstrumentSetup;
            }
            set { __InstrumentSetup = value; }
        }

        [XmlIgnore]
        public WellSetups WellSetups {
            get {
                if (__WellSetups == null) {
                    __WellSetups = new WellSetups();
                }
                return __WellSetups;
            }
            set { __WellSetups = value; }
        }

        [XmlIgnore]
        public CRunInstruction RunInstruction {
            get {
                if (__RunInstruction == null) {
                    __RunInstruction = new CRunInstruction();
                }
                return __RunInstruction;
            }
            set { __RunInstruction = value; }
        }
    }

    /// <summary>
    /// The well setups of a run as one element holding repeated WellSetup children, one per
    /// active well.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="WellSetups", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class WellSetups {

        /// <summary>
        /// XmlElement on a collection field writes each item as its own WellSetup element straight
        /// inside WellSetups, with no further wrapper. Type=typeof(CWellSetup) tells the serializer
        /// the item type, since ArrayList holds plain objects.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellSetup), ElementName="WellSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellSetupCollection __WellSetupCollection;

        /// <summary>
        /// A read-only shortcut through WellSetupCollection, so it creates an empty collection if
        /// none was loaded. An index outside 0..Count-1 throws ArgumentOutOfRangeException. To
        /// replace an item, set it through WellSetupCollection.
        /// </summary>
        [XmlIgnore]
        public CWellSetup this[int index] {
            get { return WellSetupCollection[index]; }
        }

        [XmlIgnore]
        public CWellSetupCollection WellSetupCollection {
            get {
                if (__WellSetupCollection == null) {
                    __WellSetupCollection = new CWellSetupCollection();
                }
                return __WellSetupCollection;
            }
            set { __WellSetupCollection = value; }
        }
    }

    /// <summary>
    /// A typed face over ArrayList: the base Add(object), Insert and AddRange still take any
    /// object, and an item that is not a CWellSetup throws InvalidCastException when read through
    /// the typed indexer.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellSetupCollection : ArrayList {
        /// <summary>
        /// Returns its argument, so a caller can add a new setup and keep a reference to it in one
        /// expression.
        /// </summary>
        public CWellSetup Add(CWellSetup obj) { base.Add(obj); return obj; }
        /// <summary>
        /// Hides rather than overrides the ArrayList indexer, so code that holds the collection as
        /// ArrayList or IList gets untyped objects with no cast.
        /// </summary>
        public new CWellSetup this[int index] { get { return (CWellSetup)base[index]; } set { base[index] = value; } }
    }

    [Serializable()]
    [XmlType(TypeName="CRunInstruction", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRunInstruction {

        /// <summary>
        /// The only instruction kind this class can hold; null writes no PyretRunInstruction
        /// element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CPyretRunInstruction), ElementName="PyretRunInstruction", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CPyretRunInstruction __PyretRunInstruction;

        [XmlIgnore]
        public CPyretRunInstruction PyretRunInstruction {
            get {
                if (__PyretRunInstruction == null) {
                    __PyretRunInstruction = new CPyretRunInstruction();
                }
                return __PyretRunInstruction;
            }
            set { __PyretRunInstruction = value; }
        }
    }

    /// <summary>
    /// The text run instruction of a Pyret instrument, kept as element text so that its lines
    /// stay lines.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CPyretRunInstruction", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPyretRunInstruction {

        /// <summary>
        /// Null writes no Instruction element, and an absent element loads as null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Instruction", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string", Namespace=PyroSmartDO.NS)]
        public string __Instruction;

        [XmlIgnore]
        public string Instruction { get { return __Instruction; } set { __Instruction = value; } }
    }

    /// <summary>
    /// Information entered for a run: cassette, reagent, barcode and plate ids, and per well an
    /// info note and a sample note.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CRunInfo", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRunInfo {

        /// <summary>
        /// The four ids are plain strings: a null one is left out of the XML and loads back as
        /// null, and none is checked here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Cassette", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Cassette;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ReagentId", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __ReagentId;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Barcode", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Barcode;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="PlateId", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __PlateId;

        /// <summary>
        /// Each item becomes a WellInfo element directly inside the RunInfo element, with no
        /// wrapper around the list; an empty collection writes no WellInfo elements.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellInfo), ElementName="WellInfo", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellInfoCollection __WellInfoCollection;

        [XmlIgnore]
        public string Cassette { get { return __Cassette; } set { __Cassette = value; } }

        [XmlIgnore]
        public string ReagentId { get { return __ReagentId; } set { __ReagentId = value; } }

        [XmlIgnore]
        public string Barcode { get { return __Barcode; } set { __Barcode = value; } }

        [XmlIgnore]
        public string PlateId { get { return __PlateId; } set { __PlateId = value; } }

        [XmlIgnore]
        public CWellInfoCollection WellInfoCollection {
            // Creates an empty list when none was loaded, so adding notes needs no null check.
            get {
                if (__WellInfoCollection == null) {
                    __WellInfoCollection = new CWellInfoCollection();
                }
                return __WellInfoCollection;
            }
            set { __WellInfoCollection = value; }
        }
    }

    [Serializable()]
    [XmlType(TypeName="CWellInfo", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellInfo {

        /// <summary>
        /// Names the well as in the plate layout; this class does not check that the name exists
        /// there or that it appears only once in the list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="WellNr", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __WellNr;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Note", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Note;

        /// <summary>
        /// A null note or sample note is left out of the XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SampleNote", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __SampleNote;

        [XmlIgnore]
        public string WellNr { get { return __WellNr; } set { __WellNr = value; } }

        [XmlIgnore]
        public string Note { get { return __Note; } set { __Note = value; } }

        [XmlIgnore]
        public string SampleNote { get { return __SampleNote; } set { __SampleNote = value; } }
    }

    /// <summary>
    /// Same typed pattern as CWellSetupCollection: base ArrayList members still accept any object,
    /// and the typed indexer casts each item to CWellInfo.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellInfoCollection : ArrayList {
        /// <summary>
        /// Returns the added item for use in the same expression.
        /// </summary>
        public CWellInfo Add(CWellInfo obj) { base.Add(obj); return obj; }
        public new CWellInfo this[int index] { get { return (CWellInfo)base[index]; } set { base[index] = value; } }
    }
}
