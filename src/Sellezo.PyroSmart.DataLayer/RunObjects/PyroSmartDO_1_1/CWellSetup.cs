/*
 * Holds the serializable form of a well setup, also called an assay: its attributes, and its
 * analysis setups one level down inside a WellAnalysisSetups wrapper element. XmlSerializer reads
 * and writes the double-underscore public fields. The matching properties are marked XmlIgnore and
 * only wrap those fields, so each value appears once in the XML. The properties that hold child
 * objects create an empty child the first time they are read. After that the field is no longer
 * null, and the empty child element is written with the setup.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// A well setup (an assay): name, assay type, creator, creation date, note, dispensation order,
    /// whether it is locked, and its well analysis setups. In a run setup each well has its own copy,
    /// which names the well in WellNr (the well name, such as "A1"); a well setup file leaves WellNr
    /// out.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CWellSetup", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellSetup {

        /// <summary>
        /// XmlSerializer leaves out a string attribute whose value is null, so setting this to null
        /// removes WellNr from the written XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="WellNr", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __WellNr;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Name", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Name;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Type", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Type;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedBy", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// A value-type attribute with no matching Specified field is always written, so an unset
        /// date is written as DateTime.MinValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedDate", Form=XmlSchemaForm.Unqualified, DataType="dateTime")]
        public DateTime __CreatedDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Note", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Note;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="DispensationOrder", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __DispensationOrder;

        /// <summary>
        /// Always written, as false when never set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Locked", Form=XmlSchemaForm.Unqualified, DataType="boolean")]
        public bool __Locked;

        /// <summary>
        /// Because IsNullable is false, a null field writes no WellAnalysisSetups element at all,
        /// not an element marked as nil.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(WellAnalysisSetups), ElementName="WellAnalysisSetups", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public WellAnalysisSetups __WellAnalysisSetups;

        [XmlIgnore]
        public string WellNr { get { return __WellNr; } set { __WellNr = value; } }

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
        public string DispensationOrder { get { return __DispensationOrder; } set { __DispensationOrder = value; } }

        [XmlIgnore]
        public bool Locked { get { return __Locked; } set { __Locked = value; } }

        [XmlIgnore]
        public WellAnalysisSetups WellAnalysisSetups {
            get {
                // Reading this property on a new setup creates an empty wrapper. From then on an
                // empty WellAnalysisSetups element is written, so tests for a missing element must
                // use the field.
                if (__WellAnalysisSetups == null) {
                    __WellAnalysisSetups = new WellAnalysisSetups();
                }
                return __WellAnalysisSetups;
            }
            set { __WellAnalysisSetups = value; }
        }
    }

    /// <summary>
    /// The analysis setups of a well setup as one element holding repeated WellAnalysisSetup
    /// children, at most one per analysis type and version.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="WellAnalysisSetups", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class WellAnalysisSetups {

        /// <summary>
        /// With XmlElement on a list, each entry is written as a WellAnalysisSetup element placed
        /// directly under WellAnalysisSetups, with no extra list element. Type tells the serializer
        /// what the untyped ArrayList holds when it reads the file.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellAnalysisSetup), ElementName="WellAnalysisSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

        [XmlIgnore]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection {
            get {
                // Reading the property creates the list on first use, so callers can add entries
                // without a null check.
                if (__WellAnalysisSetupCollection == null) {
                    __WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return __WellAnalysisSetupCollection;
            }
            set { __WellAnalysisSetupCollection = value; }
        }
    }

    /// <summary>
    /// The setup of one analysis for a well: its type, version and analysis element (from
    /// CTypeAndVersion) and a note.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CWellAnalysisSetup", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellAnalysisSetup : TypeAndVersion.CTypeAndVersion {

        /// <summary>
        /// Written only when not null. This note belongs to one analysis setup and is separate from
        /// the note on the well setup.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Note", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Note;

        [XmlIgnore]
        public string Note { get { return __Note; } set { __Note = value; } }
    }

    /// <summary>
    /// Gives an ArrayList typed Add and indexer members, so callers of this class work with
    /// CWellAnalysisSetup instead of object.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellAnalysisSetupCollection : ArrayList {
        /// <summary>
        /// Returns the same object it adds, so a caller can add a new entry and keep filling it in.
        /// </summary>
        public CWellAnalysisSetup Add(CWellAnalysisSetup obj) { base.Add(obj); return obj; }
        /// <summary>
        /// The getter casts, so an element of another type stored through the base ArrayList throws
        /// InvalidCastException when it is read here.
        /// </summary>
        public new CWellAnalysisSetup this[int index] { get { return (CWellAnalysisSetup)base[index]; } set { base[index] = value; } }
    }
}
