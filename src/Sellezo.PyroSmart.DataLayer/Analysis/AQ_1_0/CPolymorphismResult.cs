/*
 * Records the outcome for one polymorphism: the ResultPattern with its Quality, edited versions of
 * both, who made each edit and when, and the list of allele results. Value-type attributes follow
 * the Specified pattern, where each property setter turns on the flag that makes XmlSerializer
 * write the attribute, while strings are omitted when null. The object also acts as a list of
 * CAlleleResult. GetEnumerator, Add, the indexer, Count, Clear and both Remove overloads forward
 * to AlleleCollection, whose getter creates an empty collection on first use.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphismResult", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CPolymorphismResult : CPolymorphism {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __ResultPattern;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Quality")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STResultQuality __Quality;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __QualitySpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedQuality")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STResultQuality __EditedQuality;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __EditedQualitySpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __EditedResultPattern;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedResultPatternQuality")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STResultQuality __EditedResultPatternQuality;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __EditedResultPatternQualitySpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __ResultPatternEditedBy;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public DateTime __ResultPatternEditedDate;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __ResultPatternEditedDateSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __QualityEditedBy;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternQualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __ResultPatternQualityEditedBy;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternQualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public DateTime __ResultPatternQualityEditedDate;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __ResultPatternQualityEditedDateSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternQuality")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STResultQuality __ResultPatternQuality;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __ResultPatternQualitySpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public DateTime __QualityEditedDate;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __QualityEditedDateSpecified;
		/// <summary>
		/// Each allele is written as a sibling Allele element directly inside this element, with no
		/// wrapper element around the list.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CAlleleResult), ElementName="Allele", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CAlleleResultCollection __AlleleCollection;
		
		/// <summary>
		/// DispId -4 is the COM DISPID_NEWENUM slot, so COM clients can enumerate the alleles. A C#
		/// foreach over this object also binds to this public method and yields items typed as
		/// object.
		/// </summary>
		[DispId(-4)] 
		public IEnumerator GetEnumerator() {
			return AlleleCollection.GetEnumerator();
		}
		
		public CAlleleResult Add(CAlleleResult obj) 
        {
			return AlleleCollection.Add(obj);
        }

		/// <summary>
		/// Read-only, so replacing an allele has to go through AlleleCollection. The index is
		/// passed straight to the collection's own indexer.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		public CAlleleResult this[int index] { 
			get { return AlleleCollection[index]; } 
			
			
			
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public int Count  {
			get { return AlleleCollection.Count; }
			
		}
		
		
		public void Clear() { 
			AlleleCollection.Clear(); 
		}
		
		
		
		/// <summary>
		/// Looks up the allele at index first, then removes it by reference and returns it, so the
		/// caller still holds the removed object. Remove(2) with a literal int binds here, while an
		/// int held in an object variable binds to Remove(object) instead.
		/// </summary>
		public CAlleleResult Remove(int index) {
			
			CAlleleResult __obj = AlleleCollection[index];
			
			AlleleCollection.Remove(__obj);
			
			return __obj;
		}
		
		
		/// <summary>
		/// Goes through ArrayList.Remove, which deletes the first element equal to obj and does
		/// nothing when no element matches.
		/// </summary>
		public void Remove(object obj) {
			((ArrayList)AlleleCollection).Remove(obj);
		} 
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		
		public string ResultPattern {
			get { return __ResultPattern; }
			set { __ResultPattern = value; }
		}
		/// <summary>
		/// The Quality and EditedQuality are kept as separate attributes; setting one does not
		/// touch the other or its flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		
		public STResultQuality Quality {
			get { return __Quality; }
			set { __Quality = value; __QualitySpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public STResultQuality EditedQuality {
			get { return __EditedQuality; }
			set { __EditedQuality = value; __EditedQualitySpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string EditedResultPattern {
			get { return __EditedResultPattern; }
			set { __EditedResultPattern = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public STResultQuality EditedResultPatternQuality {
			get { return __EditedResultPatternQuality; }
			set { __EditedResultPatternQuality = value; __EditedResultPatternQualitySpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string ResultPatternEditedBy {
			get { return __ResultPatternEditedBy; }
			set { __ResultPatternEditedBy = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public DateTime ResultPatternEditedDate {
			get { return __ResultPatternEditedDate; }
			set { __ResultPatternEditedDate = value; __ResultPatternEditedDateSpecified = true;}
		}
		/// <summary>
		/// Converts between UTC and the stored local value. With a local zone of UTC+2, setting
		/// 10:00 UTC stores 12:00, and the getter gives back 10:00 UTC. A value of unspecified kind
		/// is treated as UTC by the setter. The setter also marks the date as specified.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public DateTime ResultPatternEditedDateUtc {
			get { return __ResultPatternEditedDate.ToUniversalTime(); }
			set { __ResultPatternEditedDate = value.ToLocalTime(); __ResultPatternEditedDateSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string QualityEditedBy {
			get { return __QualityEditedBy; }
			set { __QualityEditedBy = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string ResultPatternQualityEditedBy {
			get { return __ResultPatternQualityEditedBy; }
			set { __ResultPatternQualityEditedBy = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public DateTime ResultPatternQualityEditedDate {
			get { return __ResultPatternQualityEditedDate; }
			set { __ResultPatternQualityEditedDate = value; __ResultPatternQualityEditedDateSpecified = true;}
		}
		/// <summary>
		/// Same UTC-to-local conversion as ResultPatternEditedDateUtc, applied to the result
		/// pattern quality edit date.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public DateTime ResultPatternQualityEditedDateUtc {
			get { return __ResultPatternQualityEditedDate.ToUniversalTime(); }
			set { __ResultPatternQualityEditedDate = value.ToLocalTime(); __ResultPatternQualityEditedDateSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public STResultQuality ResultPatternQuality {
			get { return __ResultPatternQuality; }
			set { __ResultPatternQuality = value; __ResultPatternQualitySpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public DateTime QualityEditedDate {
			get { return __QualityEditedDate; }
			set { __QualityEditedDate = value; __QualityEditedDateSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public DateTime QualityEditedDateUtc {
			get { return __QualityEditedDate.ToUniversalTime(); }
			set { __QualityEditedDate = value.ToLocalTime(); __QualityEditedDateSpecified = true;}
		}
		/// <summary>
		/// Never returns null: the first read stores a new empty collection in __AlleleCollection.
		/// Assigning null is allowed, and the next read undoes it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		public CAlleleResultCollection AlleleCollection {
			get { if (__AlleleCollection == null) {__AlleleCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CAlleleResultCollection();}return __AlleleCollection; }
			set { __AlleleCollection = value; }
		}
		
		/// <summary>
		/// The three edit dates start at the current local time, but their Specified flags stay
		/// false, so they are not written unless a property setter or the XML assigns them.
		/// XmlSerializer calls this constructor before reading, so a date absent from the XML keeps
		/// the construction time.
		/// </summary>
		public CPolymorphismResult() {
			__ResultPatternEditedDate = System.DateTime.Now;
			__ResultPatternQualityEditedDate = System.DateTime.Now;
			__QualityEditedDate = System.DateTime.Now;
		}
	}
}
