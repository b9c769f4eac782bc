/*
 * Extends an allele with its measured Frequency, a Copies count and an EditedFrequency, written as
 * extra attributes beside the inherited Name, Pattern and Nr. Each of the three has a Specified
 * flag that its property setter turns on, so the serializer omits any of them that were never set.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CAlleleResult", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CAlleleResult : CAllele {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Frequency", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public decimal __Frequency;
		/// <summary>
		/// Stays false until Frequency is set or the attribute is read. A decimal left at 0 through
		/// the field alone is not written, but setting Frequency = 0 through the property does
		/// write Frequency="0".
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __FrequencySpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Copies", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public int __Copies;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __CopiesSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedFrequency", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public decimal __EditedFrequency;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __EditedFrequencySpecified;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public decimal Frequency {
			get { return __Frequency; }
			set { __Frequency = value; __FrequencySpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public int Copies {
			get { return __Copies; }
			set { __Copies = value; __CopiesSpecified = true;}
		}
		/// <summary>
		/// EditedFrequency is stored beside Frequency and does not overwrite it, so both appear in
		/// the XML when both are set.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public decimal EditedFrequency {
			get { return __EditedFrequency; }
			set { __EditedFrequency = value; __EditedFrequencySpecified = true;}
		}
	}
}
