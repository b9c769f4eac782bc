/*
 * Root data object for one SQA_1_0 analysis as read and written by XmlSerializer. It holds a Note
 * attribute plus child elements for parameters, result, display strings, drop-off curves,
 * classifications and a normalized amplitude. Only the double-underscore fields are serialized,
 * and the XmlIgnore properties wrap them. The three object-valued properties create an empty child
 * on first read, so after a get that child is never null and appears in later output. String
 * children have no Specified flag, so null means absent both when writing and when reading;
 * NormAmp, a value type, relies on __NormAmpSpecified instead.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;
   
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CSQA_1_0", Namespace="SQA_1_0")]
    public class CSQA_1_0 {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Note", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public string __Note;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CParameters), ElementName="Parameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CParameters __Parameters;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CResult), ElementName="Result", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CResult __Result;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DispOrder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="SQA_1_0")]
        public string __DispOrder;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NormalizedSingelValues", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="SQA_1_0")]
        public string __NormalizedSingelValues;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="KnownDisp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="SQA_1_0")]
        public string __KnownDisp;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(DropOffCurves), ElementName="DropOffCurves", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public DropOffCurves __DropOffCurves;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ShortDisp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="SQA_1_0")]
        public string __ShortDisp;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OriginalClassification", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="SQA_1_0")]
        public string __OriginalClassification;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NormAmp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="double", Namespace="SQA_1_0")]
        public double __NormAmp;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NormAmpSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CurrentClassification", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="SQA_1_0")]
        public string __CurrentClassification;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            // Note is an unqualified attribute; a null value leaves it out of the output.
            get { return __Note; }
            set { __Note = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CParameters Parameters {
            // Reading Parameters on a freshly built object, or on a deserialized one that lacked
            // that element, creates an empty CParameters, which then serializes as a Parameters
            // element.
            get {
                if (__Parameters == null) {
                    __Parameters = new CParameters();
                }
                return __Parameters;
            }
            // Setting null removes the element from output until the next get recreates it.
            set { __Parameters = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CResult Result {
            // Result follows the same lazy rule: any read, even just to test a field, makes a
            // Result element appear when the object is serialized again.
            get {
                if (__Result == null) {
                    __Result = new CResult();
                }
                return __Result;
            }
            set { __Result = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DispOrder {
            // DispOrder stays null when its element is missing; IsNullable false means a null
            // value writes no element rather than an xsi:nil one.
            get { return __DispOrder; }
            set { __DispOrder = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string NormalizedSingelValues {
            // The serialized element name comes from the field's ElementName argument, not from
            // this property, so renaming the property leaves the XML unchanged.
            get { return __NormalizedSingelValues; }
            set { __NormalizedSingelValues = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string KnownDisp {
            // KnownDisp, like the other string children, is null whenever its element was absent
            // from the source document.
            get { return __KnownDisp; }
            set { __KnownDisp = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DropOffCurves DropOffCurves {
            // Lazily creates an empty DropOffCurves, which XmlSerializer writes as a DropOffCurves
            // element with no DropOffCurve children.
            get {
                if (__DropOffCurves == null) {
                    __DropOffCurves = new DropOffCurves();
                }
                return __DropOffCurves;
            }
            // Assigning null makes the next get build a new empty holder; items held by the old
            // one are not carried over.
            set { __DropOffCurves = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ShortDisp {
            // A null ShortDisp is left out of the output.
            get { return __ShortDisp; }
            set { __ShortDisp = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OriginalClassification {
            // OriginalClassification and CurrentClassification are separate elements, each read
            // and written on its own; nothing here copies one to the other.
            get { return __OriginalClassification; }
            set { __OriginalClassification = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double NormAmp {
            // Returns 0.0 when NormAmp was absent; __NormAmpSpecified is false in that case, so
            // check it before treating 0.0 as a value from the document.
            get { return __NormAmp; }
            // Raising the flag makes NormAmp written even when it is 0.0; assigning __NormAmp
            // directly does not.
            set { __NormAmp = value; __NormAmpSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CurrentClassification {
            get { return __CurrentClassification; }
            set { __CurrentClassification = value; }
        }
    }
}
