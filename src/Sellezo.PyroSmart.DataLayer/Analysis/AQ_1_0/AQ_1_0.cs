/*
 * Maps XML in the "AQ_1_0" namespace onto classes for System.Xml.Serialization, with AQAnalysis as
 * the root element that wraps one AQ_1_0 child. Each serialized value lives in a public
 * double-underscore field that carries the XML attributes. A property of the same name, marked
 * XmlIgnore, gives callers plain access to that field. RLUCutOff holds two optional decimal
 * attributes whose presence is tracked by companion Specified flags, and CDispensationParameters
 * holds five string elements. Going through the properties keeps those flags and AQAnalysis's
 * lazily created child consistent with what gets written.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0 {

    /// <summary>
    /// Both limits are written as XML attributes, and a limit that was never set reads as 0 because
    /// the getters do not consult the Specified flags.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RLUCutOff", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Serializable()]
    public class RLUCutOff {
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
        public decimal __CheckLimit;
        
        /// <summary>
        /// XmlSerializer pairs a bool named after a member plus "Specified" with that member. When
        /// the flag is false, the CheckLimit attribute is left out on write, and the serializer
        /// sets the flag to true when it reads the attribute. XmlIgnore keeps the flag itself out
        /// of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CheckLimitSpecified;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
        public decimal __FailedLimit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FailedLimitSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal CheckLimit {
            get {
                return this.__CheckLimit;
            }
            // Any assignment, including 0, marks the limit as specified, so the attribute then
            // appears on serialization. Dropping it again means resetting __CheckLimitSpecified
            // directly.
            set {
                this.__CheckLimit = value;
                this.__CheckLimitSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal FailedLimit {
            get {
                return this.__FailedLimit;
            }
            // Same rule as CheckLimit: setting FailedLimit switches on __FailedLimitSpecified, so
            // the FailedLimit attribute is written from then on.
            set {
                this.__FailedLimit = value;
                this.__FailedLimitSpecified = true;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CDispensationParameters", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class CDispensationParameters {
        
        /// <summary>
        /// With IsNullable=false, a null string is omitted from the output rather than written as
        /// an xsi:nil element. The five string properties below pass values through unchanged and
        /// have no Specified flags, so presence depends only on null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="QualityPeaks", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="AQ_1_0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __QualityPeaks;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NonSpecificSignalSubtraction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="AQ_1_0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __NonSpecificSignalSubtraction;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NormalizationPeaks", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="AQ_1_0")]
        public string __NormalizationPeaks;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlankCheck", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="AQ_1_0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BlankCheck;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlankFail", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="AQ_1_0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BlankFail;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string QualityPeaks {
            get {
                return this.__QualityPeaks;
            }
            set {
                this.__QualityPeaks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string NonSpecificSignalSubtraction {
            get {
                return this.__NonSpecificSignalSubtraction;
            }
            set {
                this.__NonSpecificSignalSubtraction = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string NormalizationPeaks {
            get {
                return this.__NormalizationPeaks;
            }
            set {
                this.__NormalizationPeaks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BlankCheck {
            get {
                return this.__BlankCheck;
            }
            set {
                this.__BlankCheck = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BlankFail {
            get {
                return this.__BlankFail;
            }
            set {
                this.__BlankFail = value;
            }
        }
    }

    [System.Xml.Serialization.XmlRootAttribute(ElementName="AQAnalysis", Namespace="AQ_1_0", IsNullable=false)]
    [System.Serializable()]
    public class AQAnalysis {
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CAQ_1_0), ElementName="AQ_1_0", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CAQ_1_0 __AQ_1_0;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CAQ_1_0 AQ_1_0 {
            get {
                // Reading the property creates an empty child when none exists, so it never
                // returns null. Even a read-only access therefore makes a later serialization emit
                // an AQ_1_0 element. Assigning null is allowed and leaves the field null until the
                // next read.
                if ((this.__AQ_1_0 == null)) {
                    this.__AQ_1_0 = new CAQ_1_0();
                }
                return this.__AQ_1_0;
            }
            set {
                this.__AQ_1_0 = value;
            }
        }
    }
}
