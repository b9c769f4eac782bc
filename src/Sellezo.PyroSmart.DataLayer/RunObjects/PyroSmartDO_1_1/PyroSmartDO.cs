/*
 * Holds the root element of a run file, together with the change log that travels with every
 * document. PyroSmartDO carries four version numbers as attributes and up to six child elements:
 * the changelog and five document fields. CChangelog wraps a CChangeCollection of CChange entries
 * and forwards Add, the indexer and Count to it. As in the other run objects, XmlSerializer works
 * on the double-underscore fields. The XmlIgnore properties build missing children when read, so
 * reading a property can change what a later Serialize writes.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// Root of a run file (schema PyroSmartDO_1_1.xsd, which is also the XML namespace): the
    /// version of the program that wrote it, the change log and one document, which is a run, an
    /// instrument setup, a well setup, a run setup or a run info. A document field left null is not
    /// written, and the field that is set tells the document type. Every property creates its child
    /// on first read, so code that asks what the file holds tests the double-underscore fields.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="PyroSmartDO", Namespace=PyroSmartDO.NS)]
    [XmlRoot(ElementName="PyroSmartDO", Namespace=PyroSmartDO.NS, IsNullable=false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class PyroSmartDO {

        /// <summary>
        /// The XML namespace of every element of a run file; the loader registers the schema
        /// under it.
        /// </summary>
        internal const string NS = "PyroSmartDO_1_1.xsd";

        /// <summary>
        /// Major, Minor, Build and Revision are written as int attributes every time, and a part
        /// that was never set is written as 0.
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
        /// A null changelog writes no Changelog element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CChangelog), ElementName="Changelog", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CChangelog __Changelog;

        /// <summary>
        /// Nothing in this class stops more than one document field from being set. Every field
        /// that is not null is written, in the order the fields are declared.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CInstrumentSetup), ElementName="InstrumentSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CInstrumentSetup __InstrumentSetup;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellSetup), ElementName="WellSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellSetup __WellSetup;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRun), ElementName="Run", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRun __Run;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunSetup), ElementName="RunSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunSetup __RunSetup;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CRunInfo), ElementName="RunInfo", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CRunInfo __RunInfo;

        /// <summary>
        /// A plain wrapper of the field. The properties for Minor, Build and Revision work the same
        /// way.
        /// </summary>
        [XmlIgnore]
        public int Major { get { return __Major; } set { __Major = value; } }

        [XmlIgnore]
        public int Minor { get { return __Minor; } set { __Minor = value; } }

        [XmlIgnore]
        public int Build { get { return __Build; } set { __Build = value; } }

        [XmlIgnore]
        public int Revision { get { return __Revision; } set { __Revision = value; } }

        [XmlIgnore]
        public CChangelog Changelog {
            get {
                // Reading Changelog on a new document creates an empty changelog, which is then
                // written as an empty Changelog element.
                if (__Changelog == null) {
                    __Changelog = new CChangelog();
                }
                return __Changelog;
            }
            set { __Changelog = value; }
        }

        [XmlIgnore]
        public CInstrumentSetup InstrumentSetup {
            get {
                // Reading InstrumentSetup on a document of another type adds an empty
                // InstrumentSetup, which is then serialized as well. Use __InstrumentSetup to test
                // what the document holds.
                if (__InstrumentSetup == null) {
                    __InstrumentSetup = new CInstrumentSetup();
                }
                return __InstrumentSetup;
            }
            set { __InstrumentSetup = value; }
        }

        [XmlIgnore]
        public CWellSetup WellSetup {
            get {
                // The same rule applies here. Reading WellSetup on a run document creates an empty
                // well setup beside the run.
                if (__WellSetup == null) {
                    __WellSetup = new CWellSetup();
                }
                return __WellSetup;
            }
            set { __WellSetup = value; }
        }

        [XmlIgnore]
        public CRun Run {
            get {
                // Creates an empty run on first read, like the other document properties.
                if (__Run == null) {
                    __Run = new CRun();
                }
                return __Run;
            }
            set { __Run = value; }
        }

        [XmlIgnore]
        public CRunSetup RunSetup {
            get {
                // Creates an empty run setup on first read. This is why callers that only inspect
                // a document check __RunSetup instead.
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
                // Creates an empty run info on first read.
                if (__RunInfo == null) {
                    __RunInfo = new CRunInfo();
                }
                return __RunInfo;
            }
            set { __RunInfo = value; }
        }
    }

    /// <summary>
    /// The change log as one element holding repeated Change children, oldest first.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CChangelog", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CChangelog {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CChange), ElementName="Change", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CChangeCollection __ChangeCollection;

        /// <summary>
        /// Goes through the ChangeCollection property, so the first Add creates the list. Returns
        /// the entry that was added.
        /// </summary>
        public CChange Add(CChange obj) {
            return ChangeCollection.Add(obj);
        }

        [XmlIgnore]
        public CChange this[int index] {
            // Reads from the list, creating it if needed. An index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException from ArrayList.
            get { return ChangeCollection[index]; }
        }

        [XmlIgnore]
        public int Count {
            // Reading Count on a changelog that has no list creates an empty one and returns 0.
            get { return ChangeCollection.Count; }
        }

        [XmlIgnore]
        public CChangeCollection ChangeCollection {
            get {
                // Created on first read, so Add, the indexer and Count never see a null list.
                if (__ChangeCollection == null) {
                    __ChangeCollection = new CChangeCollection();
                }
                return __ChangeCollection;
            }
            set { __ChangeCollection = value; }
        }
    }

    /// <summary>
    /// One change log entry: who changed what and when, and for a changed value where it was (source
    /// and well), its analysis type and the value before and after.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CChange", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CChange {

        /// <summary>
        /// Index is a value type with no Specified field, so it is always written, as 0 when never
        /// set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Index", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Index;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ChangedBy", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __ChangedBy;

        /// <summary>
        /// Always written, as DateTime.MinValue when unset.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ChangedDate", Form=XmlSchemaForm.Unqualified, DataType="dateTime")]
        public DateTime __ChangedDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Description", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Description;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Source", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Source;

        /// <summary>
        /// FromValue and ToValue are stored as text whatever the type of the changed value. Either
        /// is left out of the XML when null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="FromValue", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __FromValue;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ToValue", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __ToValue;

        /// <summary>
        /// Both Well and Type are optional attributes, left out when null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Well", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Well;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Type", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Type;

        [XmlIgnore]
        public int Index { get { return __Index; } set { __Index = value; } }

        [XmlIgnore]
        public string ChangedBy { get { return __ChangedBy; } set { __ChangedBy = value; } }

        [XmlIgnore]
        public DateTime ChangedDate { get { return __ChangedDate; } set { __ChangedDate = value; } }

        [XmlIgnore]
        public string Description { get { return __Description; } set { __Description = value; } }

        [XmlIgnore]
        public string Source { get { return __Source; } set { __Source = value; } }

        [XmlIgnore]
        public string FromValue { get { return __FromValue; } set { __FromValue = value; } }

        [XmlIgnore]
        public string ToValue { get { return __ToValue; } set { __ToValue = value; } }

        [XmlIgnore]
        public string Well { get { return __Well; } set { __Well = value; } }

        [XmlIgnore]
        public string Type { get { return __Type; } set { __Type = value; } }
    }

    /// <summary>
    /// Gives an ArrayList typed Add and indexer members for change entries.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CChangeCollection : ArrayList {
        /// <summary>
        /// Returns the entry it adds, which lets CChangelog.Add pass it back to its caller.
        /// </summary>
        public CChange Add(CChange obj) { base.Add(obj); return obj; }
        /// <summary>
        /// The getter casts each element to CChange and throws InvalidCastException for any other
        /// type.
        /// </summary>
        public new CChange this[int index] { get { return (CChange)base[index]; } set { base[index] = value; } }
    }
}
