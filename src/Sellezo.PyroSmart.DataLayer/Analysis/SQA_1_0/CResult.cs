/*
 * Declares XML data-binding classes for the SQA_1_0 namespace. XmlSerializer reads and writes the
 * public double-underscore fields, and each of them carries its attribute or element mapping. The
 * properties of the same names are marked XmlIgnore and only wrap those fields. CResult nests two
 * CQuality objects and a collection of warnings. Its date setters raise a companion flag so that
 * the date gets written. Its object getters create empty instances on first read, so callers never
 * see null, but this can add elements to later output.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The Result element: base called sequences, base and dispensation counts per quality as
    /// first analysed and as currently edited, who edited them and when, and the warnings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CResult", Namespace="SQA_1_0")]
    public class CResult {
        /// <summary>
        /// A null string is left out of the output, and an absent attribute leaves the field null
        /// after reading.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OriginalBaseCalledSequence", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string __OriginalBaseCalledSequence;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CurrentBaseCalledSequence", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string __CurrentBaseCalledSequence;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CurrentBaseCalledSequenceEditedBy", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string __CurrentBaseCalledSequenceEditedBy;
        /// <summary>
        /// XmlSerializer writes this attribute only while the Specified flag below is true. When it
        /// reads a document that has the attribute, it sets that flag to true.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CurrentBaseCalledSequenceEditedDate", DataType="dateTime", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime __CurrentBaseCalledSequenceEditedDate;
        /// <summary>
        /// The serializer pairs this flag with the date field by name (the field name plus
        /// "Specified"). Renaming either member breaks the pairing, and the date would then be
        /// written on every save. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __CurrentBaseCalledSequenceEditedDateSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CurrentQualityEditedBy", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string __CurrentQualityEditedBy;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CurrentQualityEditedDate", DataType="dateTime", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime __CurrentQualityEditedDate;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __CurrentQualityEditedDateSpecified;
        /// <summary>
        /// With IsNullable false, a null field means the element is left out, not written with
        /// xsi:nil.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CQuality), ElementName="OriginalQuality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CQuality __OriginalQuality;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CQuality), ElementName="CurrentQuality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CQuality __CurrentQuality;
        /// <summary>
        /// Each warning in the collection is written as its own Warning element directly under
        /// Result, with no wrapping element. When there are no warnings, nothing is written.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWarning), ElementName="Warning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CWarningCollection __WarningCollection;

        /// <summary>
        /// These properties are XmlIgnore so that every value is serialized once, through its
        /// backing field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OriginalBaseCalledSequence {
            get { return __OriginalBaseCalledSequence; }
            set { __OriginalBaseCalledSequence = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CurrentBaseCalledSequence {
            get { return __CurrentBaseCalledSequence; }
            set { __CurrentBaseCalledSequence = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CurrentBaseCalledSequenceEditedBy {
            get { return __CurrentBaseCalledSequenceEditedBy; }
            set { __CurrentBaseCalledSequenceEditedBy = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTime CurrentBaseCalledSequenceEditedDate {
            get { return __CurrentBaseCalledSequenceEditedDate; }
            // Any assignment sets the flag, even one of DateTime.MinValue, so the attribute will
            // be written. The only way to drop it again is to set the Specified field back to
            // false directly.
            set { __CurrentBaseCalledSequenceEditedDate = value; __CurrentBaseCalledSequenceEditedDateSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CurrentQualityEditedBy {
            get { return __CurrentQualityEditedBy; }
            set { __CurrentQualityEditedBy = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTime CurrentQualityEditedDate {
            get { return __CurrentQualityEditedDate; }
            // Works like CurrentBaseCalledSequenceEditedDate: assigning a value marks the
            // attribute to be written, and nothing here clears the mark.
            set { __CurrentQualityEditedDate = value; __CurrentQualityEditedDateSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CQuality OriginalQuality {
            get {
                // Suppose the loaded document had no OriginalQuality element. The first get then
                // stores a new CQuality whose counts are all zero. The next serialization writes
                // an OriginalQuality element in which all six attributes are "0".
                if (__OriginalQuality == null) {
                    __OriginalQuality = new CQuality();
                }
                return __OriginalQuality;
            }
            // Null may be assigned, which removes the element from output. A later get replaces it
            // with a fresh empty instance.
            set { __OriginalQuality = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CQuality CurrentQuality {
            get {
                // Uses the same lazy creation as OriginalQuality. A read that only inspects the
                // value can still add an all-zero CurrentQuality element to later output.
                if (__CurrentQuality == null) {
                    __CurrentQuality = new CQuality();
                }
                return __CurrentQuality;
            }
            set { __CurrentQuality = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWarningCollection WarningCollection {
            get {
                // Unlike the quality getters, creating an empty collection here does not change
                // the output, because a collection with no items writes no Warning elements.
                if (__WarningCollection == null) {
                    __WarningCollection = new CWarningCollection();
                }
                return __WarningCollection;
            }
            set { __WarningCollection = value; }
        }
    }

    /// <summary>
    /// Numbers of good, uncertain and failed bases and dispensations of one classification.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CQuality", Namespace="SQA_1_0")]
    public class CQuality {
        /// <summary>
        /// These int attributes have no Specified flags, so every one is always written. A count
        /// never assigned is written as 0, and an attribute missing on read leaves the field at 0.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GoodBases", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __GoodBases;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UncertainBases", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __UncertainBases;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedBases", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __FailedBases;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GoodDisp", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __GoodDisp;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UncertainDisp", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __UncertainDisp;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedDisp", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __FailedDisp;

        /// <summary>
        /// The counts are plain pass-throughs. Nothing checks ranges or relates the values to one
        /// another, so negative counts are stored and written unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int GoodBases { get { return __GoodBases; } set { __GoodBases = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int UncertainBases { get { return __UncertainBases; } set { __UncertainBases = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int FailedBases { get { return __FailedBases; } set { __FailedBases = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int GoodDisp { get { return __GoodDisp; } set { __GoodDisp = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int UncertainDisp { get { return __UncertainDisp; } set { __UncertainDisp = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int FailedDisp { get { return __FailedDisp; } set { __FailedDisp = value; } }
    }
}
