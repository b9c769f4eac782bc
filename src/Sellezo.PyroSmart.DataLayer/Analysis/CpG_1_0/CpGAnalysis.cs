/*
 * XmlSerializer classes for CpG_1_0 documents, with CpGAnalysis as the XML root holding one
 * CpG_1_0 element. Data sits in public double-underscore fields that XmlSerializer reads and
 * writes, while [XmlIgnore] properties wrap them. Value-type attributes that have a Specified flag
 * are written only after they are set, and those without one are always written. Sub-elements and
 * lists are created empty on the first read of their property, and the enums at the end give the
 * attribute values by member name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0
{
	/// <summary>
	/// Root of a CpG_1_0 document: one CpG_1_0 element, as GTAnalysis holds its GT_1_0. This is
	/// the element that a run file stores as a CpG well analysis setup or result, and that the
	/// loader validates against Schemas/Analysis/CpG_1_0.xsd.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "CpGAnalysis", Namespace = "CpG_1_0", IsNullable = false)]
	public class CpGAnalysis
	{
		/// <summary>
		/// IsNullable false: a null field writes no CpG_1_0 child, rather than one marked nil.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CCpG_1_0), ElementName = "CpG_1_0", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CCpG_1_0 __CpG_1_0;

		[XmlIgnore]
		public CCpG_1_0 CpG_1_0
		{
			// A new CpGAnalysis serialises as an empty root; after one read of this property it
			// gains an empty CpG_1_0 child, because the getter stores the object it creates.
			get { if (__CpG_1_0 == null) { __CpG_1_0 = new CCpG_1_0(); } return __CpG_1_0; }
			set { __CpG_1_0 = value; }
		}
	}

	/// <summary>
	/// Pattern, copy number, quality ratings, dispensation order, warnings and the constant and
	/// variable regions of one analysis, as GT_1_0's CRegions.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CRegions", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRegions
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Pattern", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __Pattern;
		/// <summary>
		/// CopyNumber is written only after a set; a 0 assigned through the setter is still
		/// written, while a 0 that was never set is not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CopyNumber", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public int __CopyNumber;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CopyNumberSpecified;
		/// <summary>
		/// Unset, OverallQuality is not written and reads as Passed, the first member of
		/// STResultQuality, so __OverallQualitySpecified is the only way to tell a never-rated
		/// analysis from a passed one.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "OverallQuality")]
		public STResultQuality __OverallQuality;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __OverallQualitySpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "DispensationOrder", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __DispensationOrder;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "AnalyzableDispensationOrderLength", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public int __AnalyzableDispensationOrderLength;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __AnalyzableDispensationOrderLengthSpecified;
		/// <summary>
		/// The warnings form one Warnings element with Warning children, while the constant and
		/// variable regions below are repeated ConstantRegion and VariableRegion elements directly
		/// under this element, because XmlElement on a list field writes no wrapper.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CRegionsWarnings), ElementName = "Warnings", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CRegionsWarnings __Warnings;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CRegion), ElementName = "ConstantRegion", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CRegionCollection __ConstantRegionCollection;
		/// <summary>
		/// Variable regions are written in list order and read back in document order.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CVariableRegion), ElementName = "VariableRegion", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CVariableRegionCollection __VariableRegionCollection;

		/// <summary>
		/// Pattern and DispensationOrder are plain strings, and a null value writes no attribute.
		/// </summary>
		[XmlIgnore]
		public string Pattern { get { return __Pattern; } set { __Pattern = value; } }
		[XmlIgnore]
		public int CopyNumber { get { return __CopyNumber; } set { __CopyNumber = value; __CopyNumberSpecified = true; } }
		[XmlIgnore]
		public STResultQuality OverallQuality { get { return __OverallQuality; } set { __OverallQuality = value; __OverallQualitySpecified = true; } }
		[XmlIgnore]
		public string DispensationOrder { get { return __DispensationOrder; } set { __DispensationOrder = value; } }
		/// <summary>
		/// Setting the length, even to 0, marks it to be written.
		/// </summary>
		[XmlIgnore]
		public int AnalyzableDispensationOrderLength { get { return __AnalyzableDispensationOrderLength; } set { __AnalyzableDispensationOrderLength = value; __AnalyzableDispensationOrderLengthSpecified = true; } }
		[XmlIgnore]
		public CRegionsWarnings Warnings
		{
			// Reading Warnings, ConstantRegionCollection or VariableRegionCollection stores an
			// empty object; an empty list writes no elements, but an empty Warnings object still
			// writes an empty Warnings element.
			get { if (__Warnings == null) { __Warnings = new CRegionsWarnings(); } return __Warnings; }
			set { __Warnings = value; }
		}
		[XmlIgnore]
		public CRegionCollection ConstantRegionCollection
		{
			get { if (__ConstantRegionCollection == null) { __ConstantRegionCollection = new CRegionCollection(); } return __ConstantRegionCollection; }
			set { __ConstantRegionCollection = value; }
		}
		[XmlIgnore]
		public CVariableRegionCollection VariableRegionCollection
		{
			get { if (__VariableRegionCollection == null) { __VariableRegionCollection = new CVariableRegionCollection(); } return __VariableRegionCollection; }
			set { __VariableRegionCollection = value; }
		}
	}

	/// <summary>
	/// Warnings of the regions as one element holding repeated Warning children.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CRegionsWarnings", Namespace = "CpG_1_0")]
	[XmlRoot()]
	public class CRegionsWarnings
	{
		/// <summary>
		/// Each CWarning is written as its own Warning element inside the Warnings element.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CWarning), ElementName = "Warning", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CWarningCollection __WarningCollection;

		[DispId(-4)]
		public IEnumerator GetEnumerator() { return WarningCollection.GetEnumerator(); }
		/// <summary>
		/// Add and Count use the property, so the first Add or Count creates the list.
		/// </summary>
		public CWarning Add(CWarning obj) { return WarningCollection.Add(obj); }
		[XmlIgnore]
		public int Count { get { return WarningCollection.Count; } }
		[XmlIgnore]
		public CWarningCollection WarningCollection
		{
			get { if (__WarningCollection == null) { __WarningCollection = new CWarningCollection(); } return __WarningCollection; }
			set { __WarningCollection = value; }
		}
	}

	[Serializable]
	[XmlType(TypeName = "CWarning", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWarning
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Severity")]
		public STWarningSeverity __Severity;
		/// <summary>
		/// Unset, Severity reads as Error and Type as General, the first members, and neither
		/// attribute is written.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SeveritySpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Type")]
		public STWarningType __Type;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __TypeSpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Message", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __Message;

		[XmlIgnore]
		public STWarningSeverity Severity { get { return __Severity; } set { __Severity = value; __SeveritySpecified = true; } }
		[XmlIgnore]
		public STWarningType Type { get { return __Type; } set { __Type = value; __TypeSpecified = true; } }
		/// <summary>
		/// A null message writes no Message attribute.
		/// </summary>
		[XmlIgnore]
		public string Message { get { return __Message; } set { __Message = value; } }
	}

	/// <summary>
	/// The result of one polymorphism (one CpG site): its pattern and quality as analysed and as
	/// edited, who edited them and when, and the allele frequencies, as AQ_1_0's result.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CPolymorphismResult", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPolymorphismResult : CPolymorphism
	{
		/// <summary>
		/// The analysed pattern; EditedResultPattern is a separate attribute, and setting it leaves
		/// this one as it was.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "ResultPattern", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __ResultPattern;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Quality")]
		public STResultQuality __Quality;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __QualitySpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "EditedQuality")]
		public STResultQuality __EditedQuality;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __EditedQualitySpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "EditedResultPattern", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __EditedResultPattern;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "QualityEditedBy", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __QualityEditedBy;
		/// <summary>
		/// The date is written as an xs:dateTime attribute only when its flag is set, which the
		/// QualityEditedDate setter does.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "QualityEditedDate", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "dateTime", Namespace = "CpG_1_0")]
		public DateTime __QualityEditedDate;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __QualityEditedDateSpecified;
		/// <summary>
		/// Alleles are repeated Allele elements directly under the result element, in list order.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CAlleleResult), ElementName = "Allele", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CAlleleResultCollection __AlleleCollection;

		[DispId(-4)]
		public IEnumerator GetEnumerator() { return AlleleCollection.GetEnumerator(); }
		/// <summary>
		/// Add, the indexer and Count forward to AlleleCollection, so each creates the list if
		/// needed; the indexer throws ArgumentOutOfRangeException for an index past the end.
		/// </summary>
		public CAlleleResult Add(CAlleleResult obj) { return AlleleCollection.Add(obj); }
		[XmlIgnore]
		public CAlleleResult this[int index] { get { return AlleleCollection[index]; } }
		[XmlIgnore]
		public int Count { get { return AlleleCollection.Count; } }

		[XmlIgnore]
		public string ResultPattern { get { return __ResultPattern; } set { __ResultPattern = value; } }
		[XmlIgnore]
		public STResultQuality Quality { get { return __Quality; } set { __Quality = value; __QualitySpecified = true; } }
		[XmlIgnore]
		public STResultQuality EditedQuality { get { return __EditedQuality; } set { __EditedQuality = value; __EditedQualitySpecified = true; } }
		[XmlIgnore]
		public string EditedResultPattern { get { return __EditedResultPattern; } set { __EditedResultPattern = value; } }
		/// <summary>
		/// Nothing here fills QualityEditedBy or QualityEditedDate when EditedQuality is set, so an
		/// edit and its stamp are separate assignments.
		/// </summary>
		[XmlIgnore]
		public string QualityEditedBy { get { return __QualityEditedBy; } set { __QualityEditedBy = value; } }
		[XmlIgnore]
		public DateTime QualityEditedDate { get { return __QualityEditedDate; } set { __QualityEditedDate = value; __QualityEditedDateSpecified = true; } }
		[XmlIgnore]
		public CAlleleResultCollection AlleleCollection
		{
			get { if (__AlleleCollection == null) { __AlleleCollection = new CAlleleResultCollection(); } return __AlleleCollection; }
			set { __AlleleCollection = value; }
		}
	}

	/// <summary>
	/// The analysis parameters, with the same parts as GT_1_0's. The parts are named types here
	/// (CQuality, CStringencyLevel, ...), so they do not hide the Utils enums of the same names in
	/// code that imports this namespace.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CParameters", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CParameters
	{
		/// <summary>
		/// The two decimal attributes have Specified flags, so a setup can leave them unset, and
		/// XmlSerializer then omits them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "APeakReductionFactor", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __APeakReductionFactor;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __APeakReductionFactorSpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "RLUCutOffValue", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __RLUCutOffValue;
		/// <summary>
		/// RLUCutOffValue is a single attribute of Parameters, separate from the check and failed
		/// limits of the RLUCutOff element; setting one does not change the other.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __RLUCutOffValueSpecified;
		/// <summary>
		/// Each sub-element below is omitted while its field is null and is created by its property
		/// on first read.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CDispensationParameters), ElementName = "DispensationParameters", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CDispensationParameters __DispensationParameters;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CSupressWarnings), ElementName = "SupressWarnings", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CSupressWarnings __SupressWarnings;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CSignalToNoise), ElementName = "SignalToNoise", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CSignalToNoise __SignalToNoise;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CStringencyLevel), ElementName = "StringencyLevel", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CStringencyLevel __StringencyLevel;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CQuality), ElementName = "Quality", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CQuality __Quality;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CRLUCutOff), ElementName = "RLUCutOff", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CRLUCutOff __RLUCutOff;
		/// <summary>
		/// The check and failed limits of the bisulfite treatment controls, kept as the RLU cut-off's.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(CRLUCutOff), ElementName = "BisulfiteTreatmentControl", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CRLUCutOff __BisulfiteTreatmentControl;

		[XmlIgnore]
		public decimal APeakReductionFactor { get { return __APeakReductionFactor; } set { __APeakReductionFactor = value; __APeakReductionFactorSpecified = true; } }
		[XmlIgnore]
		public decimal RLUCutOffValue { get { return __RLUCutOffValue; } set { __RLUCutOffValue = value; __RLUCutOffValueSpecified = true; } }
		[XmlIgnore]
		public CDispensationParameters DispensationParameters
		{
			get { if (__DispensationParameters == null) { __DispensationParameters = new CDispensationParameters(); } return __DispensationParameters; }
			set { __DispensationParameters = value; }
		}
		[XmlIgnore]
		public CSupressWarnings SupressWarnings
		{
			get { if (__SupressWarnings == null) { __SupressWarnings = new CSupressWarnings(); } return __SupressWarnings; }
			set { __SupressWarnings = value; }
		}
		[XmlIgnore]
		public CSignalToNoise SignalToNoise
		{
			get { if (__SignalToNoise == null) { __SignalToNoise = new CSignalToNoise(); } return __SignalToNoise; }
			set { __SignalToNoise = value; }
		}
		[XmlIgnore]
		public CStringencyLevel StringencyLevel
		{
			get { if (__StringencyLevel == null) { __StringencyLevel = new CStringencyLevel(); } return __StringencyLevel; }
			set { __StringencyLevel = value; }
		}
		[XmlIgnore]
		public CQuality Quality
		{
			get { if (__Quality == null) { __Quality = new CQuality(); } return __Quality; }
			set { __Quality = value; }
		}
		[XmlIgnore]
		public CRLUCutOff RLUCutOff
		{
			get { if (__RLUCutOff == null) { __RLUCutOff = new CRLUCutOff(); } return __RLUCutOff; }
			set { __RLUCutOff = value; }
		}
		[XmlIgnore]
		public CRLUCutOff BisulfiteTreatmentControl
		{
			// Creates its own CRLUCutOff, separate from RLUCutOff; the two share limits only if
			// the same object is assigned to both.
			get { if (__BisulfiteTreatmentControl == null) { __BisulfiteTreatmentControl = new CRLUCutOff(); } return __BisulfiteTreatmentControl; }
			set { __BisulfiteTreatmentControl = value; }
		}
	}

	/// <summary>
	/// The six values are child elements holding raw strings, not attributes, and each is omitted
	/// while null; this class neither parses nor checks them.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CDispensationParameters", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CDispensationParameters
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "QualityPeaks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __QualityPeaks;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "NonSpecificSignalSubtraction", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __NonSpecificSignalSubtraction;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "NormalizationPeaks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __NormalizationPeaks;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "BlankCheck", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __BlankCheck;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "BlankFail", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __BlankFail;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "BisulfiteTreatmentControls", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "CpG_1_0")]
		public string __BisulfiteTreatmentControls;

		[XmlIgnore]
		public string QualityPeaks { get { return __QualityPeaks; } set { __QualityPeaks = value; } }
		[XmlIgnore]
		public string NonSpecificSignalSubtraction { get { return __NonSpecificSignalSubtraction; } set { __NonSpecificSignalSubtraction = value; } }
		[XmlIgnore]
		public string NormalizationPeaks { get { return __NormalizationPeaks; } set { __NormalizationPeaks = value; } }
		[XmlIgnore]
		public string BlankCheck { get { return __BlankCheck; } set { __BlankCheck = value; } }
		[XmlIgnore]
		public string BlankFail { get { return __BlankFail; } set { __BlankFail = value; } }
		[XmlIgnore]
		public string BisulfiteTreatmentControls { get { return __BisulfiteTreatmentControls; } set { __BisulfiteTreatmentControls = value; } }
	}

	/// <summary>
	/// These bools have no Specified flags, so all six attributes are always written, as false when
	/// never set, and a missing attribute reads as false.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CSupressWarnings", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSupressWarnings
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "SaveIgnoredWarnings", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public bool __SaveIgnoredWarnings;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "IgnoreLowSignalToNoiseRatio", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public bool __IgnoreLowSignalToNoiseRatio;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "IgnoreInitialBaselineDrift", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public bool __IgnoreInitialBaselineDrift;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "IgnorePossibleDispensationErrors", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public bool __IgnorePossibleDispensationErrors;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "IgnoreWidePeaks", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public bool __IgnoreWidePeaks;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "IgnoreHighPreSequencingSignal", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public bool __IgnoreHighPreSequencingSignal;

		[XmlIgnore]
		public bool SaveIgnoredWarnings { get { return __SaveIgnoredWarnings; } set { __SaveIgnoredWarnings = value; } }
		[XmlIgnore]
		public bool IgnoreLowSignalToNoiseRatio { get { return __IgnoreLowSignalToNoiseRatio; } set { __IgnoreLowSignalToNoiseRatio = value; } }
		[XmlIgnore]
		public bool IgnoreInitialBaselineDrift { get { return __IgnoreInitialBaselineDrift; } set { __IgnoreInitialBaselineDrift = value; } }
		[XmlIgnore]
		public bool IgnorePossibleDispensationErrors { get { return __IgnorePossibleDispensationErrors; } set { __IgnorePossibleDispensationErrors = value; } }
		[XmlIgnore]
		public bool IgnoreWidePeaks { get { return __IgnoreWidePeaks; } set { __IgnoreWidePeaks = value; } }
		[XmlIgnore]
		public bool IgnoreHighPreSequencingSignal { get { return __IgnoreHighPreSequencingSignal; } set { __IgnoreHighPreSequencingSignal = value; } }
	}

	/// <summary>
	/// No flags: the three limits are always written, as 0 when never set, and nothing here checks
	/// the check limit against the failed limit.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CSignalToNoise", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSignalToNoise
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "TemplateLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __TemplateLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "PolymorphismCheckLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __PolymorphismCheckLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "PolymorphismFailedLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __PolymorphismFailedLimit;

		[XmlIgnore]
		public decimal TemplateLimit { get { return __TemplateLimit; } set { __TemplateLimit = value; } }
		[XmlIgnore]
		public decimal PolymorphismCheckLimit { get { return __PolymorphismCheckLimit; } set { __PolymorphismCheckLimit = value; } }
		[XmlIgnore]
		public decimal PolymorphismFailedLimit { get { return __PolymorphismFailedLimit; } set { __PolymorphismFailedLimit = value; } }
	}

	/// <summary>
	/// The stringency level, and for a Custom level the stringency of the CpG pattern distance and
	/// of the CpG sum distance.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CStringencyLevel", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CStringencyLevel
	{
		/// <summary>
		/// All three attributes are always written, including when Level is not Custom; a new
		/// object holds Relaxed, Low and Low, the first enum members.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Level")]
		public STStringencyLevel __Level;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "PatternStringency")]
		public STStringencyValue __PatternStringency;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "SumStringency")]
		public STStringencyValue __SumStringency;

		[XmlIgnore]
		public STStringencyLevel Level { get { return __Level; } set { __Level = value; } }
		[XmlIgnore]
		public STStringencyValue PatternStringency { get { return __PatternStringency; } set { __PatternStringency = value; } }
		[XmlIgnore]
		public STStringencyValue SumStringency { get { return __SumStringency; } set { __SumStringency = value; } }
	}

	[Serializable]
	[XmlType(TypeName = "CQuality", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CQuality
	{
		/// <summary>
		/// Both counts are always written and are 0 until set; this class does not check them
		/// against each other.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "MaximumNrCheckedOrFailedForPassedQuality", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public int __MaximumNrCheckedOrFailedForPassedQuality;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "MaximumNrFailedForCheckedQuality", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public int __MaximumNrFailedForCheckedQuality;

		[XmlIgnore]
		public int MaximumNrCheckedOrFailedForPassedQuality { get { return __MaximumNrCheckedOrFailedForPassedQuality; } set { __MaximumNrCheckedOrFailedForPassedQuality = value; } }
		[XmlIgnore]
		public int MaximumNrFailedForCheckedQuality { get { return __MaximumNrFailedForCheckedQuality; } set { __MaximumNrFailedForCheckedQuality = value; } }
	}

	/// <summary>
	/// No flags, so both limits are always written; in the BisulfiteTreatmentControl element the
	/// same two attributes carry the control limits.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "CRLUCutOff", Namespace = "CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRLUCutOff
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CheckLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __CheckLimit;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "FailedLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public decimal __FailedLimit;

		[XmlIgnore]
		public decimal CheckLimit { get { return __CheckLimit; } set { __CheckLimit = value; } }
		[XmlIgnore]
		public decimal FailedLimit { get { return __FailedLimit; } set { __FailedLimit = value; } }
	}

	/// <summary>
	/// XML enum values are the member names, and a document holding a name not listed here makes
	/// XmlSerializer fail when reading.
	/// </summary>
	[XmlType(Namespace = "CpG_1_0")]
	public enum STWarningSeverity { Error, Normal, Warning, Information }

	/// <summary>
	/// Two types, General and Info, with General as the value of an unset Type.
	/// </summary>
	[XmlType(Namespace = "CpG_1_0")]
	public enum STWarningType { General, Info }

	[XmlType(Namespace = "CpG_1_0")]
	public enum STPolymorphismType { CpG, SNP }

	/// <summary>
	/// Four qualities, with Passed as the value of any unset quality field.
	/// </summary>
	[XmlType(Namespace = "CpG_1_0")]
	public enum STResultQuality { Passed, Checked, Failed, Unknown }

	[XmlType(Namespace = "CpG_1_0")]
	public enum STQualityInfluence { Normal, Ignore }

	[XmlType(Namespace = "CpG_1_0")]
	public enum STStringencyLevel { Relaxed, Standard, Stringent, Custom }

	/// <summary>
	/// Low is the value of a stringency that was never set.
	/// </summary>
	[XmlType(Namespace = "CpG_1_0")]
	public enum STStringencyValue { Low, Medium, High }
}
