/*
 * Maps the SQAAnalysis root element of the SQA_1_0 namespace to a class whose one public field is
 * what XmlSerializer reads and writes; the SQA_1_0 property is skipped by the serializer and gives
 * code access to that field.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;

    /// <summary>
    /// Root of an SQA_1_0 document: one SQA_1_0 element, as AQAnalysis and GTAnalysis hold theirs.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SQAAnalysis", Namespace="SQA_1_0", IsNullable=false)]
    public class SQAAnalysis {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CSQA_1_0), ElementName="SQA_1_0", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CSQA_1_0 __SQA_1_0;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CSQA_1_0 SQA_1_0 {
            // Reading creates and keeps a new CSQA_1_0 when none was loaded, so the next save
            // writes an SQA_1_0 element.
            get {
                if (__SQA_1_0 == null) {
                    __SQA_1_0 = new CSQA_1_0();
                }
                return __SQA_1_0;
            }
            set { __SQA_1_0 = value; }
        }
    }
}
