/*
 * Gives a sequence its Position and Pattern as XML attributes, and serves as the base of
 * CPolymorphism, which inherits both.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CSequence", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CSequence {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public int __Position;
		/// <summary>
		/// Position is an int, so 0 cannot mean absent. This flag, set by the Position setter or by
		/// reading the attribute, decides whether Position is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __PositionSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __Pattern;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public int Position {
			get { return __Position; }
			set { __Position = value; __PositionSpecified = true;}
		}
		/// <summary>
		/// Pattern has no flag; a null string is simply left out of the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string Pattern {
			get { return __Pattern; }
			set { __Pattern = value; }
		}
	}
}
