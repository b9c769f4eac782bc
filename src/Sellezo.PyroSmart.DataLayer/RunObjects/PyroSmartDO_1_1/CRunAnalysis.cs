/*
 * Models the analysis half of a run as a tree of classes that XmlSerializer maps to XML in the
 * PyroSmartDO.NS namespace. CRunAnalysis holds a note and two branches: results grouped per well,
 * and setups grouped per well. Each class keeps its XML data in public double-underscore fields
 * marked XmlAttribute or XmlElement, and matching XmlIgnore properties give code access to them.
 * Properties that return a child object or collection create an empty one on first read and keep
 * it, so callers never get null. A read alone therefore makes that element appear in the next
 * serialized output.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    /// <summary>
    /// The analysis part of a run: a note, every analysis result stored per well (WellAnalysis),
    /// and per well the analysis setups the results were made with (CurrentWellSetup).
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CRunAnalysis", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRunAnalysis {

        /// <summary>
        /// Unqualified attribute: written as Note="..." with no namespace prefix, and left out
        /// entirely while the field is null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Note", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __Note;

        /// <summary>
        /// IsNullable=false makes the serializer skip a null field on write instead of emitting
        /// xsi:nil. A run with no results has no WellAnalysis element until something reads the
        /// WellAnalysis property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(WellAnalysis), ElementName="WellAnalysis", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public WellAnalysis __WellAnalysis;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CurrentWellSetup), ElementName="CurrentWellSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CurrentWellSetup __CurrentWellSetup;

        /// <summary>
        /// XmlIgnore keeps the serializer on the __Note field alone; without it both members would
        /// map to the XML name Note.
        /// </summary>
        [XmlIgnore]
        public string Note { get { return __Note; } set { __Note = value; } }

        [XmlIgnore]
        public WellAnalysis WellAnalysis {
            // The first get stores a new empty WellAnalysis in the field, so later gets return
            // that same instance and changes made through it are kept. Setting null puts the field
            // back to the unwritten state until the next get.
            get {
                if (__WellAnalysis == null) {
                    __WellAnalysis = new WellAnalysis();
                }
                return __WellAnalysis;
            }
            set { __WellAnalysis = value; }
        }

        [XmlIgnore]
        public CurrentWellSetup CurrentWellSetup {
            // Same lazy creation as WellAnalysis, for the setup branch.
            get {
                if (__CurrentWellSetup == null) {
                    __CurrentWellSetup = new CurrentWellSetup();
                }
                return __CurrentWellSetup;
            }
            set { __CurrentWellSetup = value; }
        }
    }

    /// <summary>
    /// The analysis results of the run as repeated WellAnalysisMethodResults children, one per well
    /// that has results.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="WellAnalysis", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class WellAnalysis {

        /// <summary>
        /// XmlElement on a collection field writes each item as its own WellAnalysisMethodResults
        /// element directly inside WellAnalysis, with no wrapper element. Type tells the serializer
        /// what the untyped ArrayList holds, and reading back fills the list in document order.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(WellAnalysisMethodResults), ElementName="WellAnalysisMethodResults", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public WellAnalysisMethodResultsCollection __WellAnalysisMethodResultsCollection;

        [XmlIgnore]
        public WellAnalysisMethodResultsCollection WellAnalysisMethodResultsCollection {
            get {
                if (__WellAnalysisMethodResultsCollection == null) {
                    __WellAnalysisMethodResultsCollection = new WellAnalysisMethodResultsCollection();
                }
                return __WellAnalysisMethodResultsCollection;
            }
            set { __WellAnalysisMethodResultsCollection = value; }
        }
    }

    /// <summary>
    /// The analysis results of one well (WellNr), in the order they were added.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="WellAnalysisMethodResults", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class WellAnalysisMethodResults {

        /// <summary>
        /// Kept as text and not parsed or checked here; nothing in these classes stops two entries
        /// from carrying the same well number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="WellNr", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __WellNr;

        /// <summary>
        /// Same unwrapped repetition: each result appears as a WellAnalysisMethodResult element
        /// inside the well's element, and that XML name lacks the leading C of the class name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellAnalysisMethodResult), ElementName="WellAnalysisMethodResult", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellAnalysisMethodResultCollection __WellAnalysisMethodResultCollection;

        [XmlIgnore]
        public string WellNr { get { return __WellNr; } set { __WellNr = value; } }

        [XmlIgnore]
        public CWellAnalysisMethodResultCollection WellAnalysisMethodResultCollection {
            get {
                if (__WellAnalysisMethodResultCollection == null) {
                    __WellAnalysisMethodResultCollection = new CWellAnalysisMethodResultCollection();
                }
                return __WellAnalysisMethodResultCollection;
            }
            set { __WellAnalysisMethodResultCollection = value; }
        }
    }

    /// <summary>
    /// Typed wrapper over ArrayList for the per-well result groups. The base class's object-taking
    /// members stay public, so an item of another type can still be added and then fails on the
    /// cast in the indexer.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class WellAnalysisMethodResultsCollection : ArrayList {
        /// <summary>
        /// Returns its argument so a caller can add and keep a reference in one expression, e.g.
        /// var w = list.Add(new WellAnalysisMethodResults()).
        /// </summary>
        public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj) { base.Add(obj); return obj; }
        /// <summary>
        /// new hides ArrayList's object indexer. The getter casts, so an index outside 0..Count-1
        /// throws ArgumentOutOfRangeException and an item of another type throws
        /// InvalidCastException.
        /// </summary>
        public new WellAnalysisMethodResults this[int index] { get { return (WellAnalysisMethodResults)base[index]; } set { base[index] = value; } }
    }

    /// <summary>
    /// One analysis result of a well: the analysis result itself (type, version and the analysis's
    /// element), the method and its version, the program and its version, who made it, when, and
    /// its index among the well's results.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CWellAnalysisMethodResult", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResult {

        /// <summary>
        /// Value-type attributes such as this int have no Specified partner, so they are always
        /// written; an Index never set goes out as Index="0".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Index", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __Index;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="AnalysisMethodName", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __AnalysisMethodName;

        /// <summary>
        /// Major, Minor, Build and Revision are four separate int attributes, each 0 and still
        /// written when never set.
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="AppName", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __AppName;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="AppMajor", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __AppMajor;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="AppMinor", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __AppMinor;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="AppBuild", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __AppBuild;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="AppRevision", Form=XmlSchemaForm.Unqualified, DataType="int")]
        public int __AppRevision;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedBy", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// DataType="dateTime" writes the xs:dateTime form; a result whose date was never set is
        /// written with DateTime.MinValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="CreatedDate", Form=XmlSchemaForm.Unqualified, DataType="dateTime")]
        public DateTime __CreatedDate;

        /// <summary>
        /// The element type lives in a top-level WellAnalysisResult namespace. global:: is needed
        /// because inside this class the bare name WellAnalysisResult would bind to the property
        /// below, not to that namespace.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(global::WellAnalysisResult.CWellAnalysisResult), ElementName="WellAnalysisResult", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public global::WellAnalysisResult.CWellAnalysisResult __WellAnalysisResult;

        [XmlIgnore]
        public int Index { get { return __Index; } set { __Index = value; } }

        [XmlIgnore]
        public string AnalysisMethodName { get { return __AnalysisMethodName; } set { __AnalysisMethodName = value; } }

        [XmlIgnore]
        public int Major { get { return __Major; } set { __Major = value; } }

        [XmlIgnore]
        public int Minor { get { return __Minor; } set { __Minor = value; } }

        [XmlIgnore]
        public int Build { get { return __Build; } set { __Build = value; } }

        [XmlIgnore]
        public int Revision { get { return __Revision; } set { __Revision = value; } }

        [XmlIgnore]
        public string AppName { get { return __AppName; } set { __AppName = value; } }

        [XmlIgnore]
        public int AppMajor { get { return __AppMajor; } set { __AppMajor = value; } }

        [XmlIgnore]
        public int AppMinor { get { return __AppMinor; } set { __AppMinor = value; } }

        [XmlIgnore]
        public int AppBuild { get { return __AppBuild; } set { __AppBuild = value; } }

        [XmlIgnore]
        public int AppRevision { get { return __AppRevision; } set { __AppRevision = value; } }

        [XmlIgnore]
        public string CreatedBy { get { return __CreatedBy; } set { __CreatedBy = value; } }

        [XmlIgnore]
        public DateTime CreatedDate { get { return __CreatedDate; } set { __CreatedDate = value; } }

        [XmlIgnore]
        public global::WellAnalysisResult.CWellAnalysisResult WellAnalysisResult {
            get {
                // The getter builds an empty CWellAnalysisResult, so reading it on a freshly made
                // result adds an empty WellAnalysisResult element to the output.
                if (__WellAnalysisResult == null) {
                    __WellAnalysisResult = new global::WellAnalysisResult.CWellAnalysisResult();
                }
                return __WellAnalysisResult;
            }
            set { __WellAnalysisResult = value; }
        }
    }

    /// <summary>
    /// Typed list of one well's results, with the same returning Add and casting indexer as the
    /// other collections here.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResultCollection : ArrayList {
        public CWellAnalysisMethodResult Add(CWellAnalysisMethodResult obj) { base.Add(obj); return obj; }
        public new CWellAnalysisMethodResult this[int index] { get { return (CWellAnalysisMethodResult)base[index]; } set { base[index] = value; } }
    }

    /// <summary>
    /// The analysis setups the run's results were made with, as repeated CurrentWellAnalysisSetup
    /// children, one per well.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CurrentWellSetup", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class CurrentWellSetup {

        /// <summary>
        /// Setups repeat directly inside CurrentWellSetup as CurrentWellAnalysisSetup elements, in
        /// list order.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CurrentWellAnalysisSetup), ElementName="CurrentWellAnalysisSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CurrentWellAnalysisSetupCollection __CurrentWellAnalysisSetupCollection;

        /// <summary>
        /// Goes through the lazy property, so the first call also creates the list. Items are
        /// appended as given, with no check for a setup already present under the same WellNr.
        /// </summary>
        public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) {
            return CurrentWellAnalysisSetupCollection.Add(obj);
        }

        [XmlIgnore]
        public CurrentWellAnalysisSetupCollection CurrentWellAnalysisSetupCollection {
            get {
                if (__CurrentWellAnalysisSetupCollection == null) {
                    __CurrentWellAnalysisSetupCollection = new CurrentWellAnalysisSetupCollection();
                }
                return __CurrentWellAnalysisSetupCollection;
            }
            set { __CurrentWellAnalysisSetupCollection = value; }
        }
    }

    /// <summary>
    /// The analysis setups of one well (WellNr), at most one per analysis type and version.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CurrentWellAnalysisSetup", Namespace=PyroSmartDO.NS)]
    [XmlRoot()]
    public class CurrentWellAnalysisSetup {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="WellNr", Form=XmlSchemaForm.Unqualified, DataType="string")]
        public string __WellNr;

        /// <summary>
        /// Each setup is written as a WellAnalysisSetup element directly inside this well's
        /// element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CWellAnalysisSetup), ElementName="WellAnalysisSetup", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace=PyroSmartDO.NS)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

        /// <summary>
        /// DispId(-4) is the COM identifier for a collection's enumerator, so COM clients can
        /// iterate it. In C#, this public GetEnumerator also lets foreach run over a
        /// CurrentWellAnalysisSetup directly. Items come back as object, and changing the list
        /// during the loop makes the ArrayList enumerator throw InvalidOperationException.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return WellAnalysisSetupCollection.GetEnumerator();
        }

        /// <summary>
        /// Appends at the end and does not look for a setup of the same type and version already in
        /// the list.
        /// </summary>
        public CWellAnalysisSetup Add(CWellAnalysisSetup obj) {
            return WellAnalysisSetupCollection.Add(obj);
        }

        /// <summary>
        /// Removes the setup at index and returns it.
        /// </summary>
        public CWellAnalysisSetup Remove(int index) {
            // The item is read before RemoveAt so it can be returned; a bad index throws here,
            // before the list is touched.
            CWellAnalysisSetup item = WellAnalysisSetupCollection[index];
            // Later items shift down by one. With three setups, Remove(0) returns the first and
            // the old second setup is now at index 0.
            WellAnalysisSetupCollection.RemoveAt(index);
            return item;
        }

        [XmlIgnore]
        public string WellNr { get { return __WellNr; } set { __WellNr = value; } }

        [XmlIgnore]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection {
            get {
                if (__WellAnalysisSetupCollection == null) {
                    __WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return __WellAnalysisSetupCollection;
            }
            set { __WellAnalysisSetupCollection = value; }
        }
    }

    /// <summary>
    /// Typed list behind CurrentWellSetup. Add returns its argument, and the indexer casts on every
    /// read.
    /// </summary>
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CurrentWellAnalysisSetupCollection : ArrayList {
        public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) { base.Add(obj); return obj; }
        public new CurrentWellAnalysisSetup this[int index] { get { return (CurrentWellAnalysisSetup)base[index]; } set { base[index] = value; } }
    }
}
