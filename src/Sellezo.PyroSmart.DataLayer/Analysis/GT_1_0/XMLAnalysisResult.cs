/*
 * XML-mapped settings classes in namespace GT_1_0, covering warning suppression, signal-to-noise
 * limits, stringency, quality counts, RLU cut-offs and dispensation parameters, plus the
 * GTAnalysis root. Each value-type setting pairs a public backing field, which XmlSerializer reads
 * and writes, with a bool flag of the same name plus Specified that decides whether the attribute
 * is emitted. The typed properties are XmlIgnore so nothing is serialized twice. Their setters
 * raise the flag, so values assigned in code are written while untouched defaults are not.
 * GTAnalysis wraps one CGT_1_0 element and creates it on first access.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Exceptions;

#pragma warning disable 1591

namespace Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0
{
	/// <summary>
	/// Six boolean switches, each written as an unqualified attribute only once its flag is set. A
	/// missing attribute reads back as false with the flag false, which lets code tell a switch
	/// that was never set from one set to false.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="SupressWarnings", Namespace="GT_1_0")]
	[XmlRoot()]
	public class SupressWarnings 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="SaveIgnoredWarnings", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
		public bool __SaveIgnoredWarnings;
		
		/// <summary>
		/// This flag is matched to __SaveIgnoredWarnings purely by name. If either field is renamed
		/// alone, the pairing is lost and the attribute is written every time.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SaveIgnoredWarningsSpecified;
		
		[XmlAttribute(AttributeName="IgnoreLowSignalToNoiseRatio", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IgnoreLowSignalToNoiseRatio;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore()]
		public bool __IgnoreLowSignalToNoiseRatioSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="IgnoreInitialBaselineDrift", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
		public bool __IgnoreInitialBaselineDrift;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IgnoreInitialBaselineDriftSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="IgnorePossibleDispensationErrors", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
		public bool __IgnorePossibleDispensationErrors;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore()]
		public bool __IgnorePossibleDispensationErrorsSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="IgnoreWidePeaks", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
		public bool __IgnoreWidePeaks;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IgnoreWidePeaksSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="IgnoreHighPreSequencingSignal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="GT_1_0")]
		public bool __IgnoreHighPreSequencingSignal;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IgnoreHighPreSequencingSignalSpecified;
		
		[XmlIgnore()]
		public bool SaveIgnoredWarnings
		{
			get
			{
				return this.__SaveIgnoredWarnings;
			}
			set
			{
				this.__SaveIgnoredWarnings = value;
				// The flag is raised even when the value is false, so SaveIgnoredWarnings="false"
				// appears in the output. Only a switch that was never assigned is omitted.
				this.__SaveIgnoredWarningsSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public bool IgnoreLowSignalToNoiseRatio
		{
			get
			{
				return this.__IgnoreLowSignalToNoiseRatio;
			}
			set
			{
				this.__IgnoreLowSignalToNoiseRatio = value;
				this.__IgnoreLowSignalToNoiseRatioSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public bool IgnoreInitialBaselineDrift
		{
			get
			{
				return this.__IgnoreInitialBaselineDrift;
			}
			set
			{
				this.__IgnoreInitialBaselineDrift = value;
				this.__IgnoreInitialBaselineDriftSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public bool IgnorePossibleDispensationErrors
		{
			get
			{
				return this.__IgnorePossibleDispensationErrors;
			}
			set
			{
				this.__IgnorePossibleDispensationErrors = value;
				this.__IgnorePossibleDispensationErrorsSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public bool IgnoreWidePeaks
		{
			get
			{
				return this.__IgnoreWidePeaks;
			}
			set
			{
				this.__IgnoreWidePeaks = value;
				this.__IgnoreWidePeaksSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public bool IgnoreHighPreSequencingSignal
		{
			get
			{
				return this.__IgnoreHighPreSequencingSignal;
			}
			set
			{
				this.__IgnoreHighPreSequencingSignal = value;
				this.__IgnoreHighPreSequencingSignalSpecified = true;
			}
		}
	}
	
	/// <summary>
	/// Three decimal limits, written in xs:decimal form with a point as separator whatever the
	/// current culture. Each limit is omitted until it is set.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="SignalToNoise", Namespace="GT_1_0")]
	[XmlRoot()]
	public class SignalToNoise 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="TemplateLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
		public decimal __TemplateLimit;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __TemplateLimitSpecified;
		
		[XmlAttribute(AttributeName="PolymorphismCheckLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __PolymorphismCheckLimit;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PolymorphismCheckLimitSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="PolymorphismFailedLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
		public decimal __PolymorphismFailedLimit;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore()]
		public bool __PolymorphismFailedLimitSpecified;
		
		[XmlIgnore()]
		public decimal TemplateLimit
		{
			get
			{
				// An unset limit reads as 0m. Check __TemplateLimitSpecified before treating a 0
				// as a real threshold.
				return this.__TemplateLimit;
			}
			set
			{
				this.__TemplateLimit = value;
				this.__TemplateLimitSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public decimal PolymorphismCheckLimit
		{
			get
			{
				return this.__PolymorphismCheckLimit;
			}
			set
			{
				this.__PolymorphismCheckLimit = value;
				this.__PolymorphismCheckLimitSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public decimal PolymorphismFailedLimit
		{
			get
			{
				return this.__PolymorphismFailedLimit;
			}
			set
			{
				this.__PolymorphismFailedLimit = value;
				this.__PolymorphismFailedLimitSpecified = true;
			}
		}
	}
	
	/// <summary>
	/// These attributes give no namespace, form or DataType, so the serializer's defaults apply:
	/// unqualified attributes holding the enum values' XML names. The enum types come from the
	/// PyroSmartDO_1_1 run-object namespace.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="StringencyLevel", Namespace="GT_1_0")]
	[XmlRoot()]
	public class StringencyLevel 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="Level")]
		public STStringencyLevel __Level;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __LevelSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="GenotypeStringency")]
		public STStringencyValue __GenotypeStringency;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __GenotypeStringencySpecified;
		
		[XmlAttribute(AttributeName="SumStringency")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public STStringencyValue __SumStringency;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore()]
		public bool __SumStringencySpecified;
		
		[XmlIgnore()]
		public STStringencyLevel Level
		{
			get
			{
				// Level, GenotypeStringency and SumStringency are independent. Setting one raises
				// only its own flag, so a partly filled instance writes only the attributes that
				// were assigned.
				return this.__Level;
			}
			set
			{
				this.__Level = value;
				this.__LevelSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public STStringencyValue GenotypeStringency
		{
			get
			{
				return this.__GenotypeStringency;
			}
			set
			{
				this.__GenotypeStringency = value;
				this.__GenotypeStringencySpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public STStringencyValue SumStringency
		{
			get
			{
				return this.__SumStringency;
			}
			set
			{
				this.__SumStringency = value;
				this.__SumStringencySpecified = true;
			}
		}

       
	}
	
	/// <summary>
	/// Two integer maxima. Each flag keeps an unset count, which defaults to 0, out of the XML
	/// instead of writing 0.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Quality", Namespace="GT_1_0")]
	[XmlRoot()]
	public class Quality 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="MaximumNrCheckedOrFailedForPassedQuality", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
		public int __MaximumNrCheckedOrFailedForPassedQuality;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MaximumNrCheckedOrFailedForPassedQualitySpecified;
		
		[XmlAttribute(AttributeName="MaximumNrFailedForCheckedQuality", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __MaximumNrFailedForCheckedQuality;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MaximumNrFailedForCheckedQualitySpecified;
		
		[XmlIgnore()]
		public int MaximumNrCheckedOrFailedForPassedQuality
		{
			get
			{
				// Returns 0 when unset. Check the flag before using the value as a real maximum.
				return this.__MaximumNrCheckedOrFailedForPassedQuality;
			}
			set
			{
				this.__MaximumNrCheckedOrFailedForPassedQuality = value;
				this.__MaximumNrCheckedOrFailedForPassedQualitySpecified = true;
			}
		}
		
		[XmlIgnore()]
		public int MaximumNrFailedForCheckedQuality
		{
			get
			{
				return this.__MaximumNrFailedForCheckedQuality;
			}
			set
			{
				this.__MaximumNrFailedForCheckedQuality = value;
				this.__MaximumNrFailedForCheckedQualitySpecified = true;
			}
		}
	}
	
	/// <summary>
	/// Two decimal limits following the same set-then-write rule as SignalToNoise. An unset limit
	/// reads back as 0m with its flag false.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="RLUCutOff", Namespace="GT_1_0")]
	[XmlRoot()]
	public class RLUCutOff 
	{
		[XmlAttribute(AttributeName="CheckLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __CheckLimit;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore()]
		public bool __CheckLimitSpecified;
		
		[XmlAttribute(AttributeName="FailedLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __FailedLimit;
		
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __FailedLimitSpecified;
		
		[XmlIgnore()]
		public decimal CheckLimit
		{
			get
			{
				return this.__CheckLimit;
			}
			set
			{
				this.__CheckLimit = value;
				this.__CheckLimitSpecified = true;
			}
		}
		
		
		[XmlIgnore()]
		public decimal FailedLimit
		{
			get
			{
				return this.__FailedLimit;
			}
			set
			{
				this.__FailedLimit = value;
				this.__FailedLimitSpecified = true;
			}
		}
	}
    
    
   	
	/// <summary>
	/// Five strings written as qualified child elements rather than attributes. They have no
	/// Specified flags because a null string already means absent.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="CDispensationParameters", Namespace="GT_1_0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlRoot()]
	public class CDispensationParameters 
	{
		/// <summary>
		/// IsNullable=false makes a null value disappear from the output instead of becoming an
		/// xsi:nil element. An empty string still produces an empty element.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="QualityPeaks", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="GT_1_0")]
		public string __QualityPeaks;
		
		[XmlElement(ElementName="NonSpecificSignalSubtraction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __NonSpecificSignalSubtraction;
		
		[XmlElement(ElementName="NormalizationPeaks", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __NormalizationPeaks;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="BlankCheck", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="GT_1_0")]
		public string __BlankCheck;
		
		[XmlElement(ElementName="BlankFail", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="GT_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __BlankFail;
		
		[XmlIgnore()]
		public string QualityPeaks
		{
			get
			{
				return this.__QualityPeaks;
			}
			set
			{
				this.__QualityPeaks = value;
			}
		}
		
		[XmlIgnore()]
		public string NonSpecificSignalSubtraction
		{
			get
			{
				return this.__NonSpecificSignalSubtraction;
			}
			set
			{
				this.__NonSpecificSignalSubtraction = value;
			}
		}
		
		[XmlIgnore()]
		public string NormalizationPeaks
		{
			get
			{
				return this.__NormalizationPeaks;
			}
			set
			{
				this.__NormalizationPeaks = value;
			}
		}
		
		[XmlIgnore()]
		public string BlankCheck
		{
			get
			{
				return this.__BlankCheck;
			}
			set
			{
				this.__BlankCheck = value;
			}
		}
		
		[XmlIgnore()]
		public string BlankFail
		{
			get
			{
				return this.__BlankFail;
			}
			set
			{
				this.__BlankFail = value;
			}
		}
	}

	/// <summary>
	/// Document root, named GTAnalysis in namespace GT_1_0. This overrides the type-name default
	/// used by the other classes in this namespace.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="GTAnalysis", Namespace="GT_1_0", IsNullable=false)] 
	public class GTAnalysis 
	{
		/// <summary>
		/// The only serialized member: a single qualified GT_1_0 child element, left out while the
		/// field is null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CGT_1_0), ElementName="GT_1_0", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="GT_1_0")] 
		public CGT_1_0 __GT_1_0;
		
		
		[XmlIgnore()] 
		public CGT_1_0 GT_1_0 
		{ 
			get
			{
				// Callers get a usable CGT_1_0 without a null check. Once this getter has run, the
				// field is non-null, so the child element is written even if nothing in it was
				// set.
				if (this.__GT_1_0==null) 
				{
					this.__GT_1_0 = new CGT_1_0();
				}
				return this.__GT_1_0;
			}
			set
			{
				this.__GT_1_0 = value;
			}
		}       
	}
}

#pragma warning restore 1591
