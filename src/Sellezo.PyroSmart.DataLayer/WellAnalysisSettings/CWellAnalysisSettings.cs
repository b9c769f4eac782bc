/*
 * Maps a well analysis settings element for XmlSerializer, with a Type string and integer Major
 * and Minor version attributes. It also keeps one arbitrary child element as a raw XmlElement, so
 * content without a typed class can be read and written back. Only the double-underscore fields
 * are serialized, and the properties set the Specified flags.
 */
namespace WellAnalysisSettings {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellAnalysisSettings", Namespace="Schemas/WellAnalysisSettings")]
    public class CWellAnalysisSettings {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="Schemas/WellAnalysisSettings")]
        public string __Type;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="Schemas/WellAnalysisSettings")]
        public int __Minor;   
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MinorSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="Schemas/WellAnalysisSettings")]
        public int __Major;       
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MajorSpecified;
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement __AnyElement;           

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Type {
            // Type has no flag; null omits the attribute, and a missing attribute reads as null.
            get { return __Type; }
            set { __Type = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Minor {
            // An absent Minor reads as 0 with __MinorSpecified false.
            get { return __Minor; }
            // Setting Minor marks it specified, so Minor="0" is written even for zero.
            set { __Minor = value; __MinorSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Major {
            // Example: setting Major to 1 and Minor to 0 writes Major="1" Minor="0"; setting
            // neither writes neither attribute.
            get { return __Major; }
            set { __Major = value; __MajorSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Xml.XmlElement AnyElement {
            // Holds a child element that no typed member maps; it is serialized back as it stands,
            // and null writes nothing.
            get { return __AnyElement; }
            set { __AnyElement = value; }
        }
    }
}
