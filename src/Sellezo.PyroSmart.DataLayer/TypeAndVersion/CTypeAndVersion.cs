/*
 * An XML-serialized record that carries a Type string and Major and Minor integers as attributes,
 * plus one child element kept as raw XML. XmlSerializer reads and writes the public
 * double-underscore fields, while the properties below are XmlIgnore wrappers over them. The Major
 * and Minor fields each have a Specified flag that follows XmlSerializer's convention: the
 * attribute is written only when its flag is true, and the flag is set when the attribute is read.
 * Only the Major and Minor property setters raise these flags, so a value assigned straight to
 * __Major or __Minor is not written unless its flag is also set.
 */
namespace TypeAndVersion {
    using System.Xml.Serialization;


    /// <summary>
    /// An analysis block tagged with its analysis type and version: the Type, Major and Minor
    /// attributes and the analysis's own element, kept as it is. Same shape as
    /// WellAnalysisResult.CWellAnalysisResult; the run file's well analysis setups derive from it.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CTypeAndVersion", Namespace="TypeAndVersion")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CTypeAndVersion {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="TypeAndVersion")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="TypeAndVersion")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="TypeAndVersion")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Xml.XmlElement __AnyElement;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string Type {
            get { return this.__Type; }
            // Type has no Specified flag; a null Type is simply left out of the XML.
            set { this.__Type = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public int Major {
            get { return this.__Major; }
            // Any assignment, even 0, marks Major as specified so the attribute is written;
            // nothing here clears the flag again.
            set { this.__Major = value; this.__MajorSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public int Minor {
            get { return this.__Minor; }
            // Same as Major: once set, Minor is always written, and a zero value is still output.
            set { this.__Minor = value; this.__MinorSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public System.Xml.XmlElement AnyElement {
            get { return this.__AnyElement; }
            // The element is held as an XmlElement and is not parsed here, so its content
            // round-trips as raw XML.
            set { this.__AnyElement = value; }
        }
    }
}
