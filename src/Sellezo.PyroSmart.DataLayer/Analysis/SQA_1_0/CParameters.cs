/*
 * Models an SQA_1_0 parameter element for XmlSerializer: four scalar settings become XML
 * attributes and RLUCutOff becomes a nested element. The serializer reads and writes only the
 * double-underscore fields. Each scalar is paired with a Specified flag that decides whether its
 * attribute is written, and deserialization sets that flag when the attribute is present. The
 * public properties, hidden from the serializer by XmlIgnore, wrap those fields and raise the flag
 * on every set.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;
   
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CParameters", Namespace="SQA_1_0")]
    public class CParameters {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="APeakReductionFactor", DataType="decimal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public decimal __APeakReductionFactor;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __APeakReductionFactorSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityControlWindow", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public int __QualityControlWindow;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __QualityControlWindowSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MinusShiftComp", DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public bool __MinusShiftComp;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MinusShiftCompSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="PlusShiftComp", DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public bool __PlusShiftComp;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PlusShiftCompSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="HomoPolymer", DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public bool __HomoPolymer;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __HomoPolymerSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RLUCutOff), ElementName="RLUCutOff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public RLUCutOff __RLUCutOff;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal APeakReductionFactor {
            // Returns 0 when the attribute was missing from the XML; only
            // __APeakReductionFactorSpecified tells that apart from an explicit 0.
            get { return __APeakReductionFactor; }
            // Raising the flag makes even a default value appear in output: setting 0 writes
            // APeakReductionFactor="0", while assigning the field directly with the flag false
            // writes no attribute.
            set { __APeakReductionFactor = value; __APeakReductionFactorSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int QualityControlWindow {
            // A missing QualityControlWindow attribute reads as 0 with its flag left false.
            get { return __QualityControlWindow; }
            // QualityControlWindow reaches serialized output when it is set through this property,
            // not by assigning the field alone.
            set { __QualityControlWindow = value; __QualityControlWindowSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinusShiftComp {
            // A missing attribute reads as false, the same as an explicit false, unless
            // __MinusShiftCompSpecified is checked.
            get { return __MinusShiftComp; }
            set { __MinusShiftComp = value; __MinusShiftCompSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlusShiftComp {
            // Same rule as MinusShiftComp: false is returned both for an absent attribute and for
            // an explicit false.
            get { return __PlusShiftComp; }
            set { __PlusShiftComp = value; __PlusShiftCompSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HomoPolymer {
            get { return __HomoPolymer; }
            // Assigning false here still writes HomoPolymer="false", because the flag is raised
            // whatever the value.
            set { __HomoPolymer = value; __HomoPolymerSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RLUCutOff RLUCutOff {
            get {
                // Lazily creates an empty RLUCutOff, so merely reading this property leaves a
                // non-null field that XmlSerializer then writes as an RLUCutOff element with no
                // attributes.
                if (__RLUCutOff == null) {
                    __RLUCutOff = new RLUCutOff();
                }
                return __RLUCutOff;
            }
            // Assigning null makes the serializer omit the element, since it is declared with
            // IsNullable false; the next get creates a fresh empty one.
            set { __RLUCutOff = value; }
        }
    }
}
