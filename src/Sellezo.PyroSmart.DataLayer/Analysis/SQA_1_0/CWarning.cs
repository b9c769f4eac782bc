/*
 * Holds one SQA_1_0 warning as three XML attributes. Severity and Type are enums, each with a
 * Specified flag that governs whether it is written. Message is a string that is omitted when
 * null. The public properties are ignored by the serializer and set the flags on assignment.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWarning", Namespace="SQA_1_0")]
    public class CWarning {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
        public STWarningSeverity __Severity;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SeveritySpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public STWarningType __Type;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TypeSpecified;       
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Message", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="SQA_1_0")]
        public string __Message;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public STWarningSeverity Severity {
            // An absent Severity attribute reads as the enum's default value with
            // __SeveritySpecified false; attribute text that matches no member of
            // STWarningSeverity makes deserialization fail.
            get { return __Severity; }
            // Severity appears in output when it is set through this property; writing only the
            // field leaves the flag false.
            set { __Severity = value; __SeveritySpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public STWarningType Type {
            // Type follows the same rules as Severity, using STWarningType.
            get { return __Type; }
            set { __Type = value; __TypeSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Message {
            // Message has no flag; null omits the attribute.
            get { return __Message; }
            set { __Message = value; }
        }
    }
  
}
