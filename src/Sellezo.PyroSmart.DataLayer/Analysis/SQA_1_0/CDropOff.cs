/*
 * Maps one CDropOff element of the SQA_1_0 namespace to an object. The public fields carry the XML
 * attribute mappings and are what XmlSerializer reads and writes, while the properties only wrap
 * them.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;

    /// <summary>
    /// One drop-off curve (a DropOffCurve element): the analysis stage it belongs to and its
    /// values as one text, the way CSQA_1_0 keeps its value lists.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CDropOff", Namespace="SQA_1_0")]
    public class CDropOff {
        /// <summary>
        /// Read from and written to the unprefixed Level attribute; an element without it leaves 0.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Level", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int __Level;
        /// <summary>
        /// Kept as raw text that nothing here splits or checks; a missing attribute leaves null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Values", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string __Values;

        /// <summary>
        /// Ignored by the serializer so that the value is not written a second time beside its
        /// backing field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Level {
            get { return __Level; }
            set { __Level = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Values {
            get { return __Values; }
            set { __Values = value; }
        }
    }
}
