/*
 * Maps one XML analysis-result vocabulary in the GT_1_0 namespace onto objects that XmlSerializer
 * reads and writes. Each data class keeps its XML content in public double-underscore fields that
 * carry the serialization attributes. The like-named properties are XmlIgnore wrappers meant for
 * code. A variable region extends a plain region with polymorphism results, sequences and a
 * Warnings block, and a polymorphism result extends a polymorphism, which extends a sequence, so
 * each derived element also carries its base's attributes. Repeated child elements live in
 * ArrayList subclasses with typed Add, Insert, Remove and indexer members. Value-type attributes
 * are paired with a bool Specified field that the serializer checks before writing and sets when
 * it reads the attribute, and the property setters raise that flag.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0 {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Warnings", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Warnings {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Warning", typeof(CWarning), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWarningCollection __WarningCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResultPatternWarning", typeof(CWarning), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWarningCollection __ResultPatternWarningCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public CWarningCollection WarningCollection {
            // The first read creates an empty collection, so callers can add warnings without a
            // null check. XmlSerializer writes one Warning element per item and none for an empty
            // list, so this lazy creation does not change the output.
            get {
                if ((this.__WarningCollection == null)) {
                    this.__WarningCollection = new CWarningCollection();
                }
                return this.__WarningCollection;
            }
            // Null may be assigned here; the next read of the getter replaces it with a fresh
            // empty collection.
            set {
                this.__WarningCollection = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public CWarningCollection ResultPatternWarningCollection {
            // Uses the same lazy creation as WarningCollection. Items here hold the same CWarning
            // type but are written as ResultPatternWarning elements, so the two lists differ only
            // in the element name they map to.
            get {
                if ((this.__ResultPatternWarningCollection == null)) {
                    this.__ResultPatternWarningCollection = new CWarningCollection();
                }
                return this.__ResultPatternWarningCollection;
            }
            set {
                this.__ResultPatternWarningCollection = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CVariableRegionCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CVariableRegion Add(CVariableRegion obj) {
            // Returns the argument itself so a caller can add an item and keep using it in one
            // expression. Duplicates are not checked, so adding the same object twice leaves two
            // entries.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CVariableRegion Add() {
            // Builds a region with default field values, appends it at the end and returns it for
            // the caller to fill in.
            return this.Add(new CVariableRegion());
        }

        /// <remarks/>
        public void Insert(int index, CVariableRegion obj) {
            // ArrayList.Insert accepts an index from 0 to Count, where Count appends. Any other
            // index throws ArgumentOutOfRangeException.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CVariableRegion obj) {
            // ArrayList.Remove drops only the first entry equal to obj and does nothing when obj
            // is absent. Equality here is by reference, since the region classes shown do not
            // override Equals.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CVariableRegion this[int index] {
            // The cast expects every item to be a CVariableRegion. An item of another type stored
            // through the inherited object-typed ArrayList members makes it throw
            // InvalidCastException.
            get {
                return ((CVariableRegion)(base[index]));
            }
            // Only a CVariableRegion can be assigned here. An index outside 0 to Count - 1 throws
            // ArgumentOutOfRangeException.
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPolymorphismResultCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CPolymorphismResult Add(CPolymorphismResult obj) {
            // CVariableRegion writes the items of this collection as Polymorphism elements, one
            // per entry, in list order.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CPolymorphismResult Add() {
            // The new item runs the CPolymorphismResult constructor, so its QualityEditedDate
            // starts at the current local time but is not flagged as specified.
            return this.Add(new CPolymorphismResult());
        }

        /// <remarks/>
        public void Insert(int index, CPolymorphismResult obj) {
            // Position in this list sets the order of the Polymorphism elements when they are
            // written; an index outside 0 to Count throws.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CPolymorphismResult obj) {
            // Removes the first entry that is the same object, and does nothing if it is absent.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CPolymorphismResult this[int index] {
            // Throws InvalidCastException if an entry was stored through the untyped inherited
            // members and is not a CPolymorphismResult.
            get {
                return ((CPolymorphismResult)(base[index]));
            }
            set {
                // The setter replaces the entry in place without changing Count.
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRegionCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CRegion Add(CRegion obj) {
            // A CVariableRegion is also a CRegion, so this typed Add accepts it as well, and the
            // indexer then hands it back typed as CRegion.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CRegion Add() {
            // Creates a plain CRegion, not a CVariableRegion, so the new item has none of the
            // variable-region children.
            return this.Add(new CRegion());
        }

        /// <remarks/>
        public void Insert(int index, CRegion obj) {
            // Inserting at index Count appends the item; any index above Count or below 0 throws
            // ArgumentOutOfRangeException.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CRegion obj) {
            // Removes at most one entry, the first reference-equal match.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CRegion this[int index] {
            // The cast fails with InvalidCastException for an entry that is not a CRegion or a
            // subclass of it.
            get {
                return ((CRegion)(base[index]));
            }
            // Replaces the entry at index, which must lie between 0 and Count - 1.
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CSequenceCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CSequence Add(CSequence obj) {
            // CPolymorphism and CPolymorphismResult derive from CSequence, so this typed Add
            // accepts either of them too.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CSequence Add() {
            // Creates a plain CSequence with Position unset and Pattern null.
            return this.Add(new CSequence());
        }

        /// <remarks/>
        public void Insert(int index, CSequence obj) {
            // Order in this list is the order of the Sequence elements when written; the index
            // must lie between 0 and Count.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CSequence obj) {
            // Removes the first reference-equal entry, if any.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CSequence this[int index] {
            // Returns the entry typed as CSequence, and throws InvalidCastException for an entry
            // of an unrelated type.
            get {
                return ((CSequence)(base[index]));
            }
            // Overwrites the entry at an existing index; it does not grow the list.
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWarningCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CWarning Add(CWarning obj) {
            // The Warnings class stores both of its lists in this type, so an item added here goes
            // to whichever list the collection instance belongs to.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CWarning Add() {
            // The new warning has neither Severity nor Type flagged as specified until those
            // properties are assigned.
            return this.Add(new CWarning());
        }

        /// <remarks/>
        public void Insert(int index, CWarning obj) {
            // Inserting at Count appends; any index outside 0 to Count throws
            // ArgumentOutOfRangeException.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CWarning obj) {
            // Removes only the first reference-equal entry and ignores an absent one.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CWarning this[int index] {
            // Throws InvalidCastException if an entry is not a CWarning.
            get {
                return ((CWarning)(base[index]));
            }
            // Replaces an existing entry; the index must be below Count.
            set {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CAlleleSetupCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CAlleleSetup Add(CAlleleSetup obj) {
            // Returns the same object it was given, after appending it at the end.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CAlleleSetup Add() {
            // Appends a CAlleleSetup made with its parameterless constructor and returns it for
            // the caller to fill in.
            return this.Add(new CAlleleSetup());
        }

        /// <remarks/>
        public void Insert(int index, CAlleleSetup obj) {
            // The index must lie between 0 and Count inclusive.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CAlleleSetup obj) {
            // Removes the first matching entry, if any.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CAlleleSetup this[int index] {
            // Throws InvalidCastException if an entry is not a CAlleleSetup.
            get {
                return ((CAlleleSetup)(base[index]));
            }
            // Replaces the entry at an index below Count.
            set {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPolymorphismSetupCollection : System.Collections.ArrayList {

        /// <remarks/>
        public CPolymorphismSetup Add(CPolymorphismSetup obj) {
            // Returns the argument after appending it, so the call can be chained.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public CPolymorphismSetup Add() {
            // Appends a CPolymorphismSetup made with its parameterless constructor and returns it.
            return this.Add(new CPolymorphismSetup());
        }

        /// <remarks/>
        public void Insert(int index, CPolymorphismSetup obj) {
            // The index must lie between 0 and Count inclusive, where Count appends.
            base.Insert(index, obj);
        }

        /// <remarks/>
        public void Remove(CPolymorphismSetup obj) {
            // Removes the first matching entry and does nothing if none matches.
            base.Remove(obj);
        }

        /// <remarks/>
        public new CPolymorphismSetup this[int index] {
            // Throws InvalidCastException if an entry is not a CPolymorphismSetup.
            get {
                return ((CPolymorphismSetup)(base[index]));
            }
            // Replaces an existing entry; indexes at or past Count throw.
            set {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWarning", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWarning {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STWarningSeverity __Severity;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SeveritySpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STWarningType __Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Message;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public STWarningSeverity Severity {
            // Returns the stored value whether or not it was ever set. An absent attribute reads
            // as the enum's zero value, so only __SeveritySpecified distinguishes "absent" from a
            // real value.
            get {
                return this.__Severity;
            }
            // Raising the flag makes the serializer write Severity. Nothing here clears it again,
            // so dropping the attribute means resetting __SeveritySpecified directly.
            set {
                this.__Severity = value;
                this.__SeveritySpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public STWarningType Type {
            // An absent Type attribute reads as the enum's zero value; check __TypeSpecified to
            // tell the cases apart.
            get {
                return this.__Type;
            }
            // Setting Type through the property is what makes it appear in the output; assigning
            // __Type alone leaves the flag unchanged.
            set {
                this.__Type = value;
                this.__TypeSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string Message {
            // Message has no Specified flag. The serializer omits the attribute when this is null.
            get {
                return this.__Message;
            }
            // Null is accepted and drops the Message attribute on the next write.
            set {
                this.__Message = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegion", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRegion {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pattern;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Position;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DispensationOrder;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CompensatedTheoreticalHeights", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CompensatedTheoreticalHeights;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string Pattern {
            // Pattern is stored and returned as given; nothing here checks its content.
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public int Position {
            // Reads as 0 when the Position attribute was absent; __PositionSpecified separates
            // that case from a real position of 0.
            get {
                return this.__Position;
            }
            // Raising the flag makes Position appear on write, even when the value is 0.
            set {
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string DispensationOrder {
            // Null leaves the DispensationOrder attribute out of the output.
            get {
                return this.__DispensationOrder;
            }
            set {
                this.__DispensationOrder = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string CompensatedTheoreticalHeights {
            // Held as one string attribute; any structure inside it is not parsed here.
            get {
                return this.__CompensatedTheoreticalHeights;
            }
            // Null leaves the attribute out when the region is written.
            set {
                this.__CompensatedTheoreticalHeights = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CVariableRegion", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CVariableRegion : CRegion {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InPhase", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InPhase;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InPhaseSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polymorphism", typeof(CPolymorphismResult), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPolymorphismResultCollection __PolymorphismCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sequence", typeof(CSequence), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CSequenceCollection __SequenceCollection;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Warnings", typeof(Warnings), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")]
        public Warnings __Warnings;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool InPhase {
            // Reads false both when InPhase was absent and when it was written as false; only
            // __InPhaseSpecified tells them apart.
            get {
                return this.__InPhase;
            }
            // Assigning either true or false here sets the flag, so the attribute is then written.
            set {
                this.__InPhase = value;
                this.__InPhaseSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public CPolymorphismResultCollection PolymorphismCollection {
            // Lazy creation does not change the output, because an empty collection writes no
            // Polymorphism elements.
            get {
                if ((this.__PolymorphismCollection == null)) {
                    this.__PolymorphismCollection = new CPolymorphismResultCollection();
                }
                return this.__PolymorphismCollection;
            }
            // Null is allowed here; the getter recreates an empty collection on the next read.
            set {
                this.__PolymorphismCollection = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public CSequenceCollection SequenceCollection {
            // The first read creates an empty list; Sequence elements are written only for items
            // it holds.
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public Warnings Warnings {
            // Unlike the collections, a lazily created Warnings object is itself written as a
            // Warnings element even when both of its lists are empty. Merely reading this property
            // therefore adds an empty Warnings element to the next serialization.
            get {
                if ((this.__Warnings == null)) {
                    this.__Warnings = new Warnings();
                }
                return this.__Warnings;
            }
            // Assigning null removes the Warnings element from the output until the getter is read
            // again.
            set {
                this.__Warnings = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CSequence", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CSequence {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Position;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pattern;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public int Position {
            // Reads 0 when Position was absent; __PositionSpecified tells that case from a real 0.
            get {
                return this.__Position;
            }
            // The flag set here is the one the serializer reads, so Position is written only after
            // this setter runs or after reading a document that had it.
            set {
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string Pattern {
            // A null Pattern is omitted from the written attributes.
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphism", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPolymorphism : CSequence {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STPolymorphismType __Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public STPolymorphismType Type {
            // This Type shadows nothing in CSequence and has its own flag; an absent attribute
            // reads as the enum's zero value.
            get {
                return this.__Type;
            }
            // Setting the value raises __TypeSpecified so the Type attribute is written on the
            // polymorphism element.
            set {
                this.__Type = value;
                this.__TypeSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string Name {
            // Name is a plain string attribute; null leaves it out of the output.
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphismResult", Namespace="GT_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPolymorphismResult : CPolymorphism {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ResultPattern;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EditedResultPattern;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Quality")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STResultQuality __Quality;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QualitySpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedQuality")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STResultQuality __EditedQuality;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EditedQualitySpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __QualityEditedBy;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="GT_1_0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __QualityEditedDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QualityEditedDateSpecified;

        /// <summary>
        /// Sets the edit date to the current local time without raising
        /// __QualityEditedDateSpecified, so a new result carries a date in memory but does not
        /// write it until the property is assigned. During deserialization this runs first, and a
        /// QualityEditedDate attribute in the input then overwrites the value.
        /// </summary>
        public CPolymorphismResult() {
            this.__QualityEditedDate = System.DateTime.Now;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string ResultPattern {
            // ResultPattern and EditedResultPattern are independent strings; nothing here keeps
            // one in step with the other.
            get {
                return this.__ResultPattern;
            }
            set {
                this.__ResultPattern = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string EditedResultPattern {
            // A null edited pattern is left out of the written attributes.
            get {
                return this.__EditedResultPattern;
            }
            set {
                this.__EditedResultPattern = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public STResultQuality Quality {
            // Reads the enum's zero value when Quality was absent; check __QualitySpecified.
            get {
                return this.__Quality;
            }
            // Setting Quality writes the attribute from then on; EditedQuality is separate and is
            // not touched.
            set {
                this.__Quality = value;
                this.__QualitySpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public STResultQuality EditedQuality {
            // EditedQuality has its own flag, so it can be present without Quality and the
            // reverse.
            get {
                return this.__EditedQuality;
            }
            set {
                this.__EditedQuality = value;
                this.__EditedQualitySpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string QualityEditedBy {
            // QualityEditedBy is not tied to the date or quality fields; setting one does not
            // update the others.
            get {
                return this.__QualityEditedBy;
            }
            set {
                this.__QualityEditedBy = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime QualityEditedDate {
            // Returns the constructor's creation-time default when nothing else was set or read.
            get {
                return this.__QualityEditedDate;
            }
            // Assigning here marks the date as specified, so it is written in xs:dateTime form.
            set {
                this.__QualityEditedDate = value;
                this.__QualityEditedDateSpecified = true;
            }
        }

        /// <summary>
        /// Specifies the utc date and time of QualityEditedDate
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime QualityEditedDateUtc {
            // ToUniversalTime treats a Local or Unspecified value as local time and returns a Utc
            // value unchanged. For example, on a machine at UTC+2 a stored 12:00 local reads here
            // as 10:00.
            get {
                return this.__QualityEditedDate.ToUniversalTime();
            }
            // ToLocalTime treats an Unspecified input as UTC and returns a Local input unchanged.
            // On a machine at UTC+2, 10:00 UTC is stored as 12:00 local. The flag is raised just
            // as in the QualityEditedDate setter.
            set {
                this.__QualityEditedDate = value.ToLocalTime();
                this.__QualityEditedDateSpecified = true;
            }
        }
    }
}
