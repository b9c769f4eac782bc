/*
 * Holds two decimal limits, CheckLimit and FailedLimit, as XML attributes of an RLUCutOff element;
 * each has a Specified flag that the property setters raise and that decides whether the attribute
 * is written.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RLUCutOff", Namespace="SQA_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class RLUCutOff {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckLimit", DataType="decimal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public decimal __CheckLimit;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __CheckLimitSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedLimit", DataType="decimal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public decimal __FailedLimit;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __FailedLimitSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal CheckLimit {
            // A missing CheckLimit reads as 0 with __CheckLimitSpecified false, so a 0 limit from
            // the document and no limit look the same here.
            get { return __CheckLimit; }
            // Example: on a new instance, setting only CheckLimit to 2.5 serializes as
            // CheckLimit="2.5" with no FailedLimit attribute.
            set { __CheckLimit = value; __CheckLimitSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal FailedLimit {
            // Same rule for FailedLimit: check __FailedLimitSpecified to tell an absent attribute
            // from 0.
            get { return __FailedLimit; }
            set { __FailedLimit = value; __FailedLimitSpecified = true; }
        }
    }
}
