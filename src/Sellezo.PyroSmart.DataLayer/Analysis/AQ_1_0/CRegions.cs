/*
 * Describes the full set of regions for an analysis: the overall Pattern, its CopyNumber, two
 * overall qualities, the DispensationOrder with how much of it is analyzable, a warnings block,
 * and the constant and variable regions. Scalar values are XML attributes controlled by Specified
 * flags that the property setters raise. The three child members are elements whose getters create
 * an empty instance on first read.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	[Serializable()] 
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegions", Namespace="AQ_1_0")] 
	[System.Xml.Serialization.XmlRootAttribute()] 
	[EditorBrowsable(EditorBrowsableState.Advanced)] 
	public class CRegions {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __Pattern;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CopyNumber", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public int __CopyNumber;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __CopyNumberSpecified;
		/// <summary>
		/// Written with no DataType and only while __OverallQualitySpecified is true.
		/// ResultPatternOverallQuality below keeps its own value and its own flag.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OverallQuality")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STResultQuality __OverallQuality;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __OverallQualitySpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public string __DispensationOrder;
		/// <summary>
		/// Stored independently of DispensationOrder; setting it neither reads nor changes that
		/// string.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AnalyzableDispensationOrderLength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public int __AnalyzableDispensationOrderLength;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __AnalyzableDispensationOrderLengthSpecified;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternOverallQuality")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public STResultQuality __ResultPatternOverallQuality;
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public bool __ResultPatternOverallQualitySpecified;
		/// <summary>
		/// A single Warnings element, unlike the two lists below; a null field writes no element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegionsWarnings), ElementName="Warnings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CRegionsWarnings __Warnings;
		/// <summary>
		/// Constant and variable regions are kept in two separate lists and written as repeated
		/// ConstantRegion and VariableRegion elements directly under this element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegion), ElementName="ConstantRegion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CRegionCollection __ConstantRegionCollection;
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CVariableRegion), ElementName="VariableRegion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public CVariableRegionCollection __VariableRegionCollection;
		/// <summary>
		/// Pattern and DispensationOrder are plain strings with no flag, and the serializer leaves
		/// each out while it is null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		
		public string Pattern {
			get { return __Pattern; }
			set { __Pattern = value; }
		}
		/// <summary>
		/// Setting CopyNumber, even to 0, marks it specified so the attribute is written; assigning
		/// __CopyNumber directly does not.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public int CopyNumber {
			get { return __CopyNumber; }
			set { __CopyNumber = value; __CopyNumberSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public STResultQuality OverallQuality {
			get { return __OverallQuality; }
			set { __OverallQuality = value; __OverallQualitySpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public string DispensationOrder {
			get { return __DispensationOrder; }
			set { __DispensationOrder = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public int AnalyzableDispensationOrderLength {
			get { return __AnalyzableDispensationOrderLength; }
			set { __AnalyzableDispensationOrderLength = value; __AnalyzableDispensationOrderLengthSpecified = true;}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public STResultQuality ResultPatternOverallQuality {
			get { return __ResultPatternOverallQuality; }
			set { __ResultPatternOverallQuality = value; __ResultPatternOverallQualitySpecified = true;}
		}
		/// <summary>
		/// Reading Warnings on an object that had none stores a new CRegionsWarnings. The next
		/// serialization then writes a Warnings element that was not there before.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		public CRegionsWarnings Warnings {
			get { if (__Warnings == null) {__Warnings = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CRegionsWarnings();}return __Warnings; }
			set { __Warnings = value; }
		}
		/// <summary>
		/// Like VariableRegionCollection, this getter replaces a null field with an empty
		/// collection, so callers can add regions without checking for null. Setting null is undone
		/// by the next read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		
		
		
		public CRegionCollection ConstantRegionCollection {
			get { if (__ConstantRegionCollection == null) {__ConstantRegionCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CRegionCollection();}return __ConstantRegionCollection; }
			set { __ConstantRegionCollection = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()] 
		public CVariableRegionCollection VariableRegionCollection {
			get { if (__VariableRegionCollection == null) {__VariableRegionCollection = new Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0.CVariableRegionCollection();}return __VariableRegionCollection; }
			set { __VariableRegionCollection = value; }
		}
	}
}
