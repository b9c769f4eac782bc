/*
 * Holds one allele as three XML attributes in the AQ_1_0 namespace: Name, Pattern and Nr, read and
 * written by XmlSerializer. The serializer works on the __ fields, while the XmlIgnore properties
 * wrap them. The Nr setter also raises __NrSpecified so that the number gets written.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CAllele", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CAllele {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __Name;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __Pattern;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public int __Nr;
		/// <summary>
		/// XmlSerializer pairs this flag with __Nr by name. The Nr attribute is written only when
		/// the flag is true, and reading XML sets it when the attribute is present. Assigning __Nr
		/// directly leaves it false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __NrSpecified;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string Name {
			get { return __Name; }
			set { __Name = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string Pattern {
			get { return __Pattern; }
			set { __Pattern = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public int Nr {
			get { return __Nr; }
			set { __Nr = value; __NrSpecified = true;}
		}
	}
}
