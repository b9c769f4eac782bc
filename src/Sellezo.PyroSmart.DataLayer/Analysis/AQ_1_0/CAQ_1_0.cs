/*
 * XmlSerializer classes for documents in the AQ_1_0 namespace. Each class keeps its XML in public
 * fields whose names start with two underscores, and the [XmlIgnore] properties are only accessors
 * over those fields. A value-type attribute has a matching bool field ending in Specified:
 * XmlSerializer writes the attribute only when that flag is true and sets the flag when the
 * attribute is read, and the properties set it on every assignment. Element and list properties
 * store the empty object they create on first read, so that object is then written out.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0
{
	/// <summary>
	/// CAQ_1_0 is the AQ_1_0 element under AQAnalysis: a free-text Note, the Regions (sequence to
	/// analyse, dispensation order, regions and results) and the Parameters. A section left null is
	/// not written; reading its property creates an empty one.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="CAQ_1_0", Namespace="AQ_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CAQ_1_0 {
		/// <summary>
		/// A null note writes no Note attribute.
		/// </summary>
		[XmlAttribute(AttributeName="Note", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Note;
		/// <summary>
		/// With IsNullable false, a null Regions field writes no element at all, rather than an
		/// element marked nil.
		/// </summary>
		[XmlElement(Type=typeof(CRegions), ElementName="Regions", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CRegions __Regions;
		[XmlElement(Type=typeof(CParameters), ElementName="Parameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CParameters __Parameters;

		[XmlIgnore]
		public string Note {
			get { return __Note; }
			set { __Note = value; }
		}
		[XmlIgnore]
		public CRegions Regions {
			get { if (__Regions == null) {__Regions = new CRegions();} return __Regions; }
			// Assigning null drops the section again; the next read of the property creates a
			// fresh empty one.
			set { __Regions = value; }
		}
		[XmlIgnore]
		public CParameters Parameters {
			get { if (__Parameters == null) {__Parameters = new CParameters();} return __Parameters; }
			set { __Parameters = value; }
		}
	}

	/// <summary>
	/// The analysis parameters: the dispensation parameters and the RLU cut-off limits.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="CParameters", Namespace="AQ_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CParameters {
		[XmlElement(Type=typeof(CDispensationParameters), ElementName="DispensationParameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CDispensationParameters __DispensationParameters;
		/// <summary>
		/// RLUCutOff here is the type itself, held in __RLUCutOff and created on first read like
		/// the dispensation parameters.
		/// </summary>
		[XmlElement(Type=typeof(RLUCutOff), ElementName="RLUCutOff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public RLUCutOff __RLUCutOff;

		[XmlIgnore]
		public CDispensationParameters DispensationParameters {
			get { if (__DispensationParameters == null) {__DispensationParameters = new CDispensationParameters();} return __DispensationParameters; }
			set { __DispensationParameters = value; }
		}
		[XmlIgnore]
		public RLUCutOff RLUCutOff {
			get { if (__RLUCutOff == null) {__RLUCutOff = new RLUCutOff();} return __RLUCutOff; }
			set { __RLUCutOff = value; }
		}
	}

	/// <summary>
	/// A constant or variable region: its pattern, position, dispensation order and the
	/// compensated theoretical peak heights, as in GT_1_0 and CpG_1_0.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="CRegion", Namespace="AQ_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRegion {
		[XmlAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Pattern;
		[XmlAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Position;
		/// <summary>
		/// XmlSerializer reads this flag to decide whether to write Position; without it, a region
		/// whose position was never set would still write Position="0".
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PositionSpecified;
		[XmlAttribute(AttributeName="DispensationOrder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __DispensationOrder;
		/// <summary>
		/// The heights are held as one string attribute; nothing here parses them.
		/// </summary>
		[XmlAttribute(AttributeName="CompensatedTheoreticalHeights", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __CompensatedTheoreticalHeights;

		[XmlIgnore]
		public string Pattern {
			get { return __Pattern; }
			set { __Pattern = value; }
		}
		[XmlIgnore]
		public int Position {
			get { return __Position; }
			// Any assignment, even of 0, marks the position as set; nothing here clears the flag
			// again.
			set { __Position = value; __PositionSpecified = true;}
		}
		[XmlIgnore]
		public string DispensationOrder {
			get { return __DispensationOrder; }
			set { __DispensationOrder = value; }
		}
		[XmlIgnore]
		public string CompensatedTheoreticalHeights {
			get { return __CompensatedTheoreticalHeights; }
			set { __CompensatedTheoreticalHeights = value; }
		}
	}

	/// <summary>
	/// A warning of the regions, with Severity and Type written by enum member name and only once
	/// set. A warning whose Severity was never set writes no Severity attribute and reads back as
	/// Error, the first member.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="CWarning", Namespace="AQ_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWarning {
		[XmlAttribute(AttributeName="Severity")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public STWarningSeverity __Severity;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SeveritySpecified;
		[XmlAttribute(AttributeName="Type")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public STWarningType __Type;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __TypeSpecified;
		[XmlAttribute(AttributeName="Message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Message;

		[XmlIgnore]
		public STWarningSeverity Severity {
			get { return __Severity; }
			set { __Severity = value; __SeveritySpecified = true;}
		}
		[XmlIgnore]
		public STWarningType Type {
			get { return __Type; }
			set { __Type = value; __TypeSpecified = true;}
		}
		[XmlIgnore]
		public string Message {
			get { return __Message; }
			set { __Message = value; }
		}
	}

	/// <summary>
	/// Warnings of the regions as one element holding repeated Warning children.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="CRegionsWarnings", Namespace="AQ_1_0")]
	[XmlRoot()]
	public class CRegionsWarnings {
		[XmlElement(Type=typeof(CWarning), ElementName="Warning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CWarningCollection __WarningCollection;

		/// <summary>
		/// DispId -4 is the COM id of a collection's enumerator, so COM clients can enumerate the
		/// warnings.
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator() {
			return WarningCollection.GetEnumerator();
		}
		/// <summary>
		/// Add and Count go through the WarningCollection property, so both create the list if it
		/// is still null.
		/// </summary>
		public CWarning Add(CWarning obj) {
			return WarningCollection.Add(obj);
		}
		[XmlIgnore]
		public int Count {
			get { return WarningCollection.Count; }
		}
		[XmlIgnore]
		public CWarningCollection WarningCollection {
			get { if (__WarningCollection == null) {__WarningCollection = new CWarningCollection();} return __WarningCollection; }
			set { __WarningCollection = value; }
		}
	}

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWarningCollection : ArrayList {
		/// <summary>
		/// Add returns the object it was given; the typed indexer casts each item to CWarning, so
		/// an item added through the untyped ArrayList members that is not a CWarning throws
		/// InvalidCastException when read here.
		/// </summary>
		public CWarning Add(CWarning obj) { base.Add(obj); return obj; }
		public new CWarning this[int index] { get { return (CWarning)base[index]; } set { base[index] = value; } }
	}

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRegionCollection : ArrayList {
		public CRegion Add(CRegion obj) { base.Add(obj); return obj; }
		public new CRegion this[int index] { get { return (CRegion)base[index]; } set { base[index] = value; } }
	}

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CVariableRegionCollection : ArrayList {
		public CVariableRegion Add(CVariableRegion obj) { base.Add(obj); return obj; }
		public new CVariableRegion this[int index] { get { return (CVariableRegion)base[index]; } set { base[index] = value; } }
	}

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPolymorphismResultCollection : ArrayList {
		public CPolymorphismResult Add(CPolymorphismResult obj) { base.Add(obj); return obj; }
		public new CPolymorphismResult this[int index] { get { return (CPolymorphismResult)base[index]; } set { base[index] = value; } }
	}

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSequenceCollection : ArrayList {
		public CSequence Add(CSequence obj) { base.Add(obj); return obj; }
		public new CSequence this[int index] { get { return (CSequence)base[index]; } set { base[index] = value; } }
	}

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CAlleleResultCollection : ArrayList {
		public CAlleleResult Add(CAlleleResult obj) { base.Add(obj); return obj; }
		public new CAlleleResult this[int index] { get { return (CAlleleResult)base[index]; } set { base[index] = value; } }
	}

	/// <summary>
	/// Enum values are written by member name, so renaming a member changes the XML while
	/// reordering does not; the first member is the value of an unset field.
	/// </summary>
	[XmlType(Namespace="AQ_1_0")]
	public enum STPolymorphismType { SNP, Reference }

	[XmlType(Namespace="AQ_1_0")]
	public enum STResultQuality { Passed, Checked, Failed, Unknown, Invalid }

	[XmlType(Namespace="AQ_1_0")]
	public enum STWarningSeverity { Error, Normal, Warning, Information }

	[XmlType(Namespace="AQ_1_0")]
	public enum STWarningType { Normal, Information, Pass, SignalToNoise }
}
