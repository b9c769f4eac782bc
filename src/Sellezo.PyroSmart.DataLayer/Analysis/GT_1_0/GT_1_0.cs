/*
 * Defines the object model that XmlSerializer maps to and from GT_1_0 XML: a CGT_1_0 root holding
 * a Regions section, an S2A section and a Parameters section, with regions, polymorphisms,
 * alleles, sequences, warnings and analysis settings below them. Each value is stored in a public
 * double-underscore field that carries the XML attributes. The matching public property is marked
 * XmlIgnore and only wraps that field, so the fields alone decide the XML layout. Value-type
 * attributes are paired with a bool ...Specified field: the serializer writes the attribute only
 * when the flag is true and sets the flag when it reads the attribute, and every property setter
 * sets it. Child objects and lists are created on first read of their property, so those getters
 * never return null.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0 {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// The Regions section. Its attributes are the pattern and dispensation-order strings, a copy
    /// number, two result-quality values and an analyzable order length. Its child elements are the
    /// warnings and the constant and variable region lists.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegions", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CRegions {
        
        /// <summary>
        /// EditorBrowsable(Advanced) hides these backing fields from code completion when advanced
        /// members are filtered out. They stay public because XmlSerializer reads and writes only
        /// public fields and properties.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        public string __Pattern;
        
        /// <summary>
        /// Example: a document with CopyNumber="0" and a document without the attribute both leave
        /// 0 here. Only __CopyNumberSpecified tells them apart: true in the first case, false in
        /// the second.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CopyNumber", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
        public int __CopyNumber;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __CopyNumber by the exact member name plus the
        /// Specified suffix. If either field is renamed on its own, the pairing is lost and the int
        /// attribute is always written, even when it was never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CopyNumberSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OverallQuality")]
        public STResultQuality __OverallQuality;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OverallQualitySpecified;
        
        /// <summary>
        /// String attributes have no Specified flag: while this field is null, the
        /// DispensationOrder attribute is simply left out of the output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        public string __DispensationOrder;
        
        /// <summary>
        /// Stored separately from DispensationOrder. Nothing in this class derives it from that
        /// string or checks it against the string's length.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AnalyzableDispensationOrderLength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
        public int __AnalyzableDispensationOrderLength;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnalyzableDispensationOrderLengthSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternOverallQuality")]
        public STResultQuality __ResultPatternOverallQuality;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ResultPatternOverallQualitySpecified;
        
        /// <summary>
        /// With IsNullable=false, a null field is left out entirely rather than written as a nil
        /// element. Once the Warnings getter has run, the field is non-null, so an empty Warnings
        /// element is written.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegionsWarnings), ElementName="Warnings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CRegionsWarnings __Warnings;
        
        /// <summary>
        /// Each CRegion in this list is written as its own ConstantRegion element directly inside
        /// Regions, with no wrapper element. When reading, ConstantRegion elements are collected
        /// back into this list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegion), ElementName="ConstantRegion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CRegionCollection __ConstantRegionCollection;
        
        /// <summary>
        /// VariableRegion elements are deserialized into this list as CVariableRegion objects. They
        /// are kept apart from the ConstantRegion list by element name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CVariableRegion), ElementName="VariableRegion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CVariableRegionCollection __VariableRegionCollection;
        
        /// <summary>
        /// The XmlIgnore on each property keeps XmlSerializer from seeing a second public member
        /// for a value that is already serialized through its backing field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int CopyNumber {
            get {
                return this.__CopyNumber;
            }
            // Setting through the property marks the value as present, so even assigning 0 makes
            // CopyNumber="0" appear in the output. Writing __CopyNumber directly leaves the flag
            // unchanged.
            set {
                this.__CopyNumber = value;
                this.__CopyNumberSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public STResultQuality OverallQuality {
            get {
                return this.__OverallQuality;
            }
            set {
                this.__OverallQuality = value;
                this.__OverallQualitySpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DispensationOrder {
            get {
                return this.__DispensationOrder;
            }
            set {
                this.__DispensationOrder = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int AnalyzableDispensationOrderLength {
            get {
                return this.__AnalyzableDispensationOrderLength;
            }
            // No property clears this flag again. To drop the attribute after it has been set, a
            // caller must set __AnalyzableDispensationOrderLengthSpecified to false directly.
            set {
                this.__AnalyzableDispensationOrderLength = value;
                this.__AnalyzableDispensationOrderLengthSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public STResultQuality ResultPatternOverallQuality {
            get {
                return this.__ResultPatternOverallQuality;
            }
            set {
                this.__ResultPatternOverallQuality = value;
                this.__ResultPatternOverallQualitySpecified = true;
            }
        }
        
        /// <summary>
        /// Creates an empty CRegionsWarnings on first read and keeps it, so callers can add
        /// warnings without checking for null. A side effect: just reading this property makes an
        /// empty Warnings element appear on the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRegionsWarnings Warnings {
            get {
                if ((this.__Warnings == null)) {
                    this.__Warnings = new CRegionsWarnings();
                }
                return this.__Warnings;
            }
            // Assigning null is accepted and removes the element from the output, but the next get
            // replaces the null with a new empty object.
            set {
                this.__Warnings = value;
            }
        }
        
        /// <summary>
        /// Returns the stored list itself, so regions added through the returned reference are the
        /// ones that get serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRegionCollection ConstantRegionCollection {
            get {
                if ((this.__ConstantRegionCollection == null)) {
                    this.__ConstantRegionCollection = new CRegionCollection();
                }
                return this.__ConstantRegionCollection;
            }
            set {
                this.__ConstantRegionCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CVariableRegionCollection VariableRegionCollection {
            get {
                if ((this.__VariableRegionCollection == null)) {
                    this.__VariableRegionCollection = new CVariableRegionCollection();
                }
                return this.__VariableRegionCollection;
            }
            set {
                this.__VariableRegionCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a warning list behind list-style members, and the list is written as repeated Warning
    /// children of the Warnings element. This class declares no collection interface, so
    /// XmlSerializer handles it as a plain object through __WarningCollection. foreach still works
    /// because C# accepts any public GetEnumerator method.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegionsWarnings", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CRegionsWarnings {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWarning), ElementName="Warning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CWarningCollection __WarningCollection;

        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM, which lets COM clients enumerate the
        /// warnings. The list is created first if needed, so an empty wrapper gives an empty
        /// enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public IEnumerator GetEnumerator() {
            return this.WarningCollection.GetEnumerator();
        }
        
        public CWarning Add(CWarning obj) {
            return this.WarningCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.CompilerServices.IndexerName("Item")]
        public CWarning this[int index] {
            get {
                return this.WarningCollection[index];
            }
        }
        
        /// <summary>
        /// On a fresh wrapper, reading Count creates the empty list and returns 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.WarningCollection.Count;
            }
        }
        
        public void Clear() {
            this.WarningCollection.Clear();
        }
        
        /// <summary>
        /// Takes the item at the given position first, then removes that same object through the
        /// list's Remove, and returns it to the caller.
        /// </summary>
        public CWarning Remove(int index) {
            CWarning temp = this.WarningCollection[index];
            this.WarningCollection.Remove(temp);
            return temp;
        }
        
        /// <summary>
        /// Casts to ArrayList and uses its untyped Remove. That Remove compares items with Equals,
        /// removes only the first match and does nothing when no item matches.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.WarningCollection)).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWarningCollection WarningCollection {
            get {
                if ((this.__WarningCollection == null)) {
                    this.__WarningCollection = new CWarningCollection();
                }
                return this.__WarningCollection;
            }
            set {
                this.__WarningCollection = value;
            }
        }
    }
    
    /// <summary>
    /// The root of the model: an optional Note attribute plus the Regions, S2A and Parameters
    /// sections as child elements. A new instance serializes to a bare root element. A section
    /// appears only after its getter has been read or a non-null value has been assigned to it.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CGT_1_0", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CGT_1_0 {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Note", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegions), ElementName="Regions", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CRegions __Regions;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS2A), ElementName="S2A", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CS2A __S2A;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CParameters), ElementName="Parameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CParameters __Parameters;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        /// <summary>
        /// Example: new CGT_1_0().Regions.Pattern = value creates the CRegions object here, so the
        /// output gains a Regions element carrying a Pattern attribute. If Regions is never
        /// touched, the field stays null and no Regions element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRegions Regions {
            get {
                if ((this.__Regions == null)) {
                    this.__Regions = new CRegions();
                }
                return this.__Regions;
            }
            set {
                this.__Regions = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CS2A S2A {
            get {
                if ((this.__S2A == null)) {
                    this.__S2A = new CS2A();
                }
                return this.__S2A;
            }
            set {
                this.__S2A = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CParameters Parameters {
            get {
                if ((this.__Parameters == null)) {
                    this.__Parameters = new CParameters();
                }
                return this.__Parameters;
            }
            set {
                this.__Parameters = value;
            }
        }
    }
    
    /// <summary>
    /// The S2A section: a Pattern attribute followed by repeated Polymorphism and Sequence child
    /// elements, each list written without a wrapper. Polymorphism elements are read as
    /// CPolymorphismSetup, so they bring the setup data with them: Analyze, QualityInfluence and
    /// the allele limits.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CS2A", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CS2A {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        public string __Pattern;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPolymorphismSetup), ElementName="Polymorphism", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CPolymorphismSetupCollection __PolymorphismCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CSequence), ElementName="Sequence", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CSequenceCollection __SequenceCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPolymorphismSetupCollection PolymorphismCollection {
            get {
                if ((this.__PolymorphismCollection == null)) {
                    this.__PolymorphismCollection = new CPolymorphismSetupCollection();
                }
                return this.__PolymorphismCollection;
            }
            set {
                this.__PolymorphismCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CSequenceCollection SequenceCollection {
            get {
                if ((this.__SequenceCollection == null)) {
                    this.__SequenceCollection = new CSequenceCollection();
                }
                return this.__SequenceCollection;
            }
            set {
                this.__SequenceCollection = value;
            }
        }
    }
    
    /// <summary>
    /// An allele with Name and Pattern string attributes and an optional Nr number. CAlleleSetup
    /// inherits all three attributes and adds its normal-value range.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CAllele", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CAllele {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        public string __Name;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        public string __Pattern;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
        public int __Nr;
        
        /// <summary>
        /// Stays false until Nr is set through the property. A CAllele built without touching Nr
        /// writes no Nr attribute, while Nr = 0 set through the property is written as Nr="0".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NrSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Nr {
            get {
                return this.__Nr;
            }
            set {
                this.__Nr = value;
                this.__NrSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Extends CPolymorphism with an Analyze flag, a QualityInfluence value and a list of allele
    /// setups. Add, the indexer, Count, Clear, Remove and GetEnumerator all delegate to
    /// AlleleCollection, creating it on first use, so the object can be filled and iterated like a
    /// list.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphismSetup", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CPolymorphismSetup : CPolymorphism {
        
        /// <summary>
        /// DataType boolean reads and writes the XSD values true and false. A missing Analyze
        /// attribute and Analyze="false" both leave false here; only __AnalyzeSpecified shows which
        /// case occurred.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Analyze", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
        public bool __Analyze;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnalyzeSpecified;
        
        /// <summary>
        /// Written only after the property setter has raised __QualityInfluenceSpecified. A value
        /// left at its default, with the flag still false, is omitted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityInfluence")]
        public STQualityInfluence __QualityInfluence;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QualityInfluenceSpecified;
        
        /// <summary>
        /// Each CAlleleSetup is written as an Allele element. When reading, Allele elements become
        /// CAlleleSetup objects, so their MinNormalValue and MaxNormalValue attributes are kept.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CAlleleSetup), ElementName="Allele", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CAlleleSetupCollection __AlleleCollection;
        
        [System.Runtime.InteropServices.DispId(-4)]
        public IEnumerator GetEnumerator() {
            return this.AlleleCollection.GetEnumerator();
        }
        
        public CAlleleSetup Add(CAlleleSetup obj) {
            return this.AlleleCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.CompilerServices.IndexerName("Item")]
        public CAlleleSetup this[int index] {
            get {
                return this.AlleleCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.AlleleCollection.Count;
            }
        }
        
        public void Clear() {
            this.AlleleCollection.Clear();
        }
        
        /// <summary>
        /// Same removal order as in CRegionsWarnings: fetch the item by position, remove that
        /// object, return it.
        /// </summary>
        public CAlleleSetup Remove(int index) {
            CAlleleSetup temp = this.AlleleCollection[index];
            this.AlleleCollection.Remove(temp);
            return temp;
        }
        
        /// <summary>
        /// Uses ArrayList's untyped Remove: only the first item equal to obj is removed, and
        /// nothing happens when none matches.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.AlleleCollection)).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Analyze {
            get {
                return this.__Analyze;
            }
            set {
                this.__Analyze = value;
                this.__AnalyzeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public STQualityInfluence QualityInfluence {
            get {
                return this.__QualityInfluence;
            }
            set {
                this.__QualityInfluence = value;
                this.__QualityInfluenceSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CAlleleSetupCollection AlleleCollection {
            get {
                if ((this.__AlleleCollection == null)) {
                    this.__AlleleCollection = new CAlleleSetupCollection();
                }
                return this.__AlleleCollection;
            }
            set {
                this.__AlleleCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Adds a normal-value range to an allele. MinNormalValue and MaxNormalValue are separate
    /// optional decimal attributes, each written only when its own Specified flag is set, so a
    /// setup may carry one bound, both or neither.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CAlleleSetup", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CAlleleSetup : CAllele {
        
        /// <summary>
        /// DataType decimal makes XmlSerializer use XSD number text independent of the thread
        /// culture. For example, 0.25 is written as "0.25" even where the local decimal separator
        /// is a comma.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MinNormalValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
        public decimal __MinNormalValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinNormalValueSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MaxNormalValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
        public decimal __MaxNormalValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MaxNormalValueSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal MinNormalValue {
            get {
                return this.__MinNormalValue;
            }
            set {
                this.__MinNormalValue = value;
                this.__MinNormalValueSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal MaxNormalValue {
            get {
                return this.__MaxNormalValue;
            }
            set {
                this.__MaxNormalValue = value;
                this.__MaxNormalValueSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Analysis parameters: two optional decimal attributes and six child sections, each created on
    /// first read by its getter. Five of those sections use types that share the property's name.
    /// Inside a new expression such a name can only denote a type, so it resolves to the class, not
    /// the property.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CParameters", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable()]
    public class CParameters {
        
        /// <summary>
        /// Example: a factor of 0 set through the property is written as APeakReductionFactor="0".
        /// Left unset, it is omitted, and a reader sees 0 in both cases unless it checks
        /// __APeakReductionFactorSpecified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="APeakReductionFactor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
        public decimal __APeakReductionFactor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __APeakReductionFactorSpecified;
        
        /// <summary>
        /// Independent of the RLUCutOff child element further down. Nothing here copies values
        /// between them, so a document may carry either one, both or neither, with unrelated
        /// values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RLUCutOffValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
        public decimal __RLUCutOffValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RLUCutOffValueSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CDispensationParameters), ElementName="DispensationParameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public CDispensationParameters __DispensationParameters;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SupressWarnings), ElementName="SupressWarnings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public SupressWarnings __SupressWarnings;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SignalToNoise), ElementName="SignalToNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public SignalToNoise __SignalToNoise;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(StringencyLevel), ElementName="StringencyLevel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public StringencyLevel __StringencyLevel;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Quality), ElementName="Quality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public Quality __Quality;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RLUCutOff), ElementName="RLUCutOff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public RLUCutOff __RLUCutOff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal APeakReductionFactor {
            get {
                return this.__APeakReductionFactor;
            }
            set {
                this.__APeakReductionFactor = value;
                this.__APeakReductionFactorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal RLUCutOffValue {
            get {
                return this.__RLUCutOffValue;
            }
            set {
                this.__RLUCutOffValue = value;
                this.__RLUCutOffValueSpecified = true;
            }
        }
        
        /// <summary>
        /// The property type CDispensationParameters differs from the property name. Reading this
        /// creates the section and keeps it for later serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CDispensationParameters DispensationParameters {
            get {
                if ((this.__DispensationParameters == null)) {
                    this.__DispensationParameters = new CDispensationParameters();
                }
                return this.__DispensationParameters;
            }
            set {
                this.__DispensationParameters = value;
            }
        }
        
        /// <summary>
        /// Reading SupressWarnings just to inspect it also adds an empty SupressWarnings element to
        /// any later output. Test __SupressWarnings for null to check presence without that side
        /// effect.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SupressWarnings SupressWarnings {
            get {
                if ((this.__SupressWarnings == null)) {
                    this.__SupressWarnings = new SupressWarnings();
                }
                return this.__SupressWarnings;
            }
            set {
                this.__SupressWarnings = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SignalToNoise SignalToNoise {
            get {
                if ((this.__SignalToNoise == null)) {
                    this.__SignalToNoise = new SignalToNoise();
                }
                return this.__SignalToNoise;
            }
            set {
                this.__SignalToNoise = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StringencyLevel StringencyLevel {
            get {
                if ((this.__StringencyLevel == null)) {
                    this.__StringencyLevel = new StringencyLevel();
                }
                return this.__StringencyLevel;
            }
            set {
                this.__StringencyLevel = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Quality Quality {
            get {
                if ((this.__Quality == null)) {
                    this.__Quality = new Quality();
                }
                return this.__Quality;
            }
            set {
                this.__Quality = value;
            }
        }
        
        /// <summary>
        /// Same lazy creation as the other sections. To check whether an RLUCutOff element was read
        /// from a document, test the __RLUCutOff field for null instead of calling this getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RLUCutOff RLUCutOff {
            get {
                if ((this.__RLUCutOff == null)) {
                    this.__RLUCutOff = new RLUCutOff();
                }
                return this.__RLUCutOff;
            }
            set {
                this.__RLUCutOff = value;
            }
        }
    }
}
