/*
 * Adds a Type and a Name to the Position and Pattern inherited from CSequence, all serialized as
 * XML attributes of one polymorphism element.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphism", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CPolymorphism : CSequence {
		/// <summary>
		/// Declared with no DataType, so the serializer uses the declared type STPolymorphismType.
		/// __TypeSpecified, set by the Type setter, decides whether the attribute is emitted at
		/// all.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STPolymorphismType __Type;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __TypeSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __Name;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public STPolymorphismType Type {
			get { return __Type; }
			set { __Type = value; __TypeSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		public string Name {
			get { return __Name; }
			set { __Name = value; }
		}
	}
}
