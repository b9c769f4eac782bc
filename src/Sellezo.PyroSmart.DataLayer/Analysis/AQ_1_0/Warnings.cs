/*
 * Groups warnings into three separate CWarning lists that serialize as repeated Warning,
 * ResultPatternWarning and QuantificationWarning elements. On read, the element name alone decides
 * which list an item joins. Each list getter creates an empty list on first use.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Warnings", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	public class Warnings {
		/// <summary>
		/// With no wrapper element, an empty or null list writes nothing, so a Warnings object with
		/// no warnings serializes as an empty element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWarning), ElementName="Warning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CWarningCollection __WarningCollection;
		/// <summary>
		/// Holds the same item type as the other two lists. Only the element name separates them,
		/// so moving a warning to another list changes the element it is written as.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWarning), ElementName="ResultPatternWarning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CWarningCollection __ResultPatternWarningCollection;
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWarning), ElementName="QuantificationWarning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CWarningCollection __QuantificationWarningCollection;
		/// <summary>
		/// Never returns null: the first read stores a new empty CWarningCollection. Assigning null
		/// is allowed, and the next read replaces it with a fresh empty list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public CWarningCollection WarningCollection {
			get { if (__WarningCollection == null) {__WarningCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CWarningCollection();}return __WarningCollection; }
			set { __WarningCollection = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public CWarningCollection ResultPatternWarningCollection {
			get { if (__ResultPatternWarningCollection == null) {__ResultPatternWarningCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CWarningCollection();}return __ResultPatternWarningCollection; }
			set { __ResultPatternWarningCollection = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		public CWarningCollection QuantificationWarningCollection {
			get { if (__QuantificationWarningCollection == null) {__QuantificationWarningCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CWarningCollection();}return __QuantificationWarningCollection; }
			set { __QuantificationWarningCollection = value; }
		}
	}
}
