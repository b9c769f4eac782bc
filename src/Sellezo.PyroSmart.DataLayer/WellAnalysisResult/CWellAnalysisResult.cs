/*
 * Maps a well analysis result element in the WellAnalysisResult XML namespace onto an object that
 * XmlSerializer reads and writes. It holds a string Type attribute, integer Major and Minor
 * attributes, and one child element kept as raw XML. The public double-underscore fields carry the
 * XML mapping and the properties are XmlIgnore wrappers. The integer setters raise the Specified
 * flags that decide whether Major and Minor are written.
 */
namespace WellAnalysisResult {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellAnalysisResult", Namespace="WellAnalysisResult")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Required by the XML deserializer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisResult {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="WellAnalysisResult")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="WellAnalysisResult")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="WellAnalysisResult")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Xml.XmlElement __AnyElement;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string Type {
            // A null Type is left out of the written attributes.
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public int Minor {
            // Reads 0 when the Minor attribute was absent; __MinorSpecified tells that case from a
            // real 0.
            get {
                return this.__Minor;
            }
            // Setting Minor, even to 0, raises the flag so the attribute is written.
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public int Major {
            // Reads 0 when Major was absent; check __MajorSpecified to tell the cases apart.
            get {
                return this.__Major;
            }
            // Major and Minor carry separate flags, so either can be written without the other.
            set {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public System.Xml.XmlElement AnyElement {
            // __AnyElement takes a child element that no other member maps, kept as an XmlElement
            // so that the serializer writes it back out.
            get {
                return this.__AnyElement;
            }
            set {
                this.__AnyElement = value;
            }
        }
    }
}
