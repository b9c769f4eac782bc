/*
 * Extends CRegion with an InPhase flag and three child parts: polymorphism results, sequences and
 * a Warnings block. The two collections and Warnings are created empty on the first read of their
 * property. Each polymorphism is serialized as a CPolymorphismResult in an element named
 * Polymorphism.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CVariableRegion", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CVariableRegion : CRegion {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InPhase", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __InPhase;
		/// <summary>
		/// InPhase is a bool, so false and absent look alike. This flag, set by the InPhase setter
		/// or by the XML, decides whether the attribute is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __InPhaseSpecified;
		/// <summary>
		/// Items are written as repeated Polymorphism elements directly inside the region, and on
		/// read each is built as a CPolymorphismResult.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPolymorphismResult), ElementName="Polymorphism", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CPolymorphismResultCollection __PolymorphismCollection;
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CSequence), ElementName="Sequence", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CSequenceCollection __SequenceCollection;
		/// <summary>
		/// Uses the Warnings type with its three warning lists, not the CRegionsWarnings type held
		/// by CRegions.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Warnings), ElementName="Warnings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public Warnings __Warnings;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public bool InPhase {
			get { return __InPhase; }
			set { __InPhase = value; __InPhaseSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public CPolymorphismResultCollection PolymorphismCollection {
			get { if (__PolymorphismCollection == null) {__PolymorphismCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CPolymorphismResultCollection();}return __PolymorphismCollection; }
			set { __PolymorphismCollection = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public CSequenceCollection SequenceCollection {
			get { if (__SequenceCollection == null) {__SequenceCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CSequenceCollection();}return __SequenceCollection; }
			set { __SequenceCollection = value; }
		}
		/// <summary>
		/// Reading this property creates an empty Warnings object, so a later serialization writes
		/// an empty Warnings element for this region.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public Warnings Warnings {
			get { if (__Warnings == null) {__Warnings = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.Warnings();}return __Warnings; }
			set { __Warnings = value; }
		}
	}
}
