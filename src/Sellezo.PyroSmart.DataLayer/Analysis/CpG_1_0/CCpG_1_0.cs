/*
 * Defines the XML data model for the CpG_1_0 namespace, mapped for XmlSerializer. A root CCpG_1_0
 * object holds regions, an S2A block and parameters, and regions, alleles and polymorphisms carry
 * patterns, positions, limits and frequencies. Each value lives in a public double-underscore
 * field that carries the XML mapping. A same-named property marked XmlIgnore wraps that field, so
 * the serializer reads and writes only the fields. Value-type attributes are paired with a
 * Specified flag that the property setter raises, and object or collection properties create an
 * empty instance on first read.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0
{
	/// <summary>
	/// Base region record whose members all map to XML attributes, not child elements.
	/// CVariableRegion inherits them, so a variable region also carries Pattern, Position,
	/// DispensationOrder and CompensatedTheoreticalHeights.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CRegion", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CRegion 
	{
	
		/// <summary>
		/// A null string here omits the Pattern attribute on write; an empty string writes it with
		/// no content.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pattern", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __Pattern;

		/// <summary>
		/// Written only while __PositionSpecified is true, so a 0 here cannot be told from an
		/// absent attribute unless that flag is checked.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Position", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public System.Int32 __Position;

		/// <summary>
		/// XmlSerializer pairs this flag with __Position by its name plus "Specified". When false,
		/// the Position attribute is left out on write; on read it becomes true only if the
		/// attribute was present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __PositionSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "DispensationOrder", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __DispensationOrder;

		/// <summary>
		/// Kept as one string attribute; nothing in this class parses or checks its content.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "CompensatedTheoreticalHeights", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __CompensatedTheoreticalHeights;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Pattern
		{
			get
			{
				return this.__Pattern;
			}
			set
			{
				this.__Pattern = value;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Int32 Position
		{
			get
			{
				return this.__Position;
			}
			// Setting through the property also raises the flag, so assigning 0 still writes
			// Position="0". Assigning __Position directly leaves the flag alone, and the value is
			// dropped on write unless the flag is set by hand.
			set
			{
				this.__Position = value;
				this.__PositionSpecified = true;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String DispensationOrder
		{
			get
			{
				return this.__DispensationOrder;
			}
			set
			{
				this.__DispensationOrder = value;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String CompensatedTheoreticalHeights
		{
			get
			{
				return this.__CompensatedTheoreticalHeights;
			}
			set
			{
				this.__CompensatedTheoreticalHeights = value;
			}
		}
	}
	/// <summary>
	/// Region that adds an InPhase flag, two lists and a Warnings block. Because XmlElement sits on
	/// the collection fields, each polymorphism and sequence is written as a repeated Polymorphism
	/// or Sequence element directly under the region, with no wrapper element.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CVariableRegion", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CVariableRegion : CRegion 
	{
	
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "InPhase", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public System.Boolean __InPhase;

		/// <summary>
		/// Without this flag a false InPhase cannot be told from a missing one; the InPhase setter
		/// sets it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __InPhaseSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CPolymorphismResult), ElementName = "Polymorphism", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CPolymorphismResultCollection __PolymorphismCollection;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CSequence), ElementName = "Sequence", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CSequenceCollection __SequenceCollection;

		/// <summary>
		/// A single child element, not a list; while this field is null no Warnings element is
		/// written.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Warnings), ElementName = "Warnings", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.Warnings __Warnings;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean InPhase
		{
			get
			{
				return this.__InPhase;
			}
			// Any assignment, including false, marks InPhase as specified so it is written.
			set
			{
				this.__InPhase = value;
				this.__InPhaseSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CPolymorphismResultCollection PolymorphismCollection
		{
			// Reading creates and stores an empty collection when none exists, so callers can add
			// without a null check. A null assigned later is replaced again on the next read.
			get
			{
				if ((this.__PolymorphismCollection == null))
				{
					this.__PolymorphismCollection = new CPolymorphismResultCollection();
				}
				return this.__PolymorphismCollection;
			}
			set
			{
				this.__PolymorphismCollection = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CSequenceCollection SequenceCollection
		{
			// Same lazy creation as PolymorphismCollection, so this getter is never null after it
			// returns.
			get
			{
				if ((this.__SequenceCollection == null))
				{
					this.__SequenceCollection = new CSequenceCollection();
				}
				return this.__SequenceCollection;
			}
			set
			{
				this.__SequenceCollection = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.Warnings Warnings
		{
			// Unlike the lists, the lazily created Warnings object is a single element. Once this
			// getter has been read, the serializer writes an empty Warnings element even if no
			// warning was added.
			get
			{
				if ((this.__Warnings == null))
				{
					this.__Warnings = new Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.Warnings();
				}
				return this.__Warnings;
			}
			set
			{
				this.__Warnings = value;
			}
		}
	}
	/// <summary>
	/// Groups two warning lists that share the CWarning item type and differ only in element name,
	/// Warning or ResultPatternWarning. On read, the element name alone decides which list an entry
	/// lands in.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Warnings", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class Warnings 
	{
	
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CWarning), ElementName = "Warning", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CWarningCollection __WarningCollection;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CWarning), ElementName = "ResultPatternWarning", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CWarningCollection __ResultPatternWarningCollection;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarningCollection WarningCollection
		{
			// Lazy creation as elsewhere; an empty list writes no Warning elements, so only the
			// enclosing Warnings element shows that this object exists.
			get
			{
				if ((this.__WarningCollection == null))
				{
					this.__WarningCollection = new CWarningCollection();
				}
				return this.__WarningCollection;
			}
			set
			{
				this.__WarningCollection = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarningCollection ResultPatternWarningCollection
		{
			// Kept apart from WarningCollection; adding to one never touches the other.
			get
			{
				if ((this.__ResultPatternWarningCollection == null))
				{
					this.__ResultPatternWarningCollection = new CWarningCollection();
				}
				return this.__ResultPatternWarningCollection;
			}
			set
			{
				this.__ResultPatternWarningCollection = value;
			}
		}
	}
	/// <summary>
	/// Base allele record with Name, Pattern and Nr attributes. CAlleleSetup extends it with
	/// normal-value limits, and CAlleleResult extends it with frequency and copy values.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CAllele", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CAllele 
	{
	
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pattern", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __Pattern;

		/// <summary>
		/// Same Specified pairing as Position: written only while __NrSpecified is true.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Nr", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public System.Int32 __Nr;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __NrSpecified;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Name
		{
			get
			{
				return this.__Name;
			}
			set
			{
				this.__Name = value;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Pattern
		{
			get
			{
				return this.__Pattern;
			}
			set
			{
				this.__Pattern = value;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Int32 Nr
		{
			get
			{
				return this.__Nr;
			}
			// Raising the flag here means Nr = 0 is still written as Nr="0".
			set
			{
				this.__Nr = value;
				this.__NrSpecified = true;
			}
		}
	}
	/// <summary>
	/// Adds a minimum and a maximum normal value. They are independent attributes, and nothing here
	/// checks that the minimum does not exceed the maximum.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CAlleleSetup", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CAlleleSetup : CAllele 
	{
	
		/// <summary>
		/// Mapped as xs:decimal, so the value travels as a decimal, not through a binary
		/// floating-point type.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "MinNormalValue", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public System.Decimal __MinNormalValue;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __MinNormalValueSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "MaxNormalValue", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public System.Decimal __MaxNormalValue;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __MaxNormalValueSpecified;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal MinNormalValue
		{
			get
			{
				return this.__MinNormalValue;
			}
			// Assigning 0 through this setter writes MinNormalValue="0". Never assigning it omits
			// the attribute, which lets a reader tell an absent value from zero.
			set
			{
				this.__MinNormalValue = value;
				this.__MinNormalValueSpecified = true;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal MaxNormalValue
		{
			get
			{
				return this.__MaxNormalValue;
			}
			// Independent of MinNormalValue's flag; setting only one limit writes only that
			// attribute.
			set
			{
				this.__MaxNormalValue = value;
				this.__MaxNormalValueSpecified = true;
			}
		}
	}
	/// <summary>
	/// Top-level object of the CpG_1_0 data: two string attributes plus three single child
	/// elements, Regions, S2A and Parameters. Each of the three is created empty by its property on
	/// first read.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CCpG_1_0", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CCpG_1_0 
	{
	
		/// <summary>
		/// Null omits the attribute on write.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "SequenceBeforeBisulfiteTreatment", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __SequenceBeforeBisulfiteTreatment;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Note", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __Note;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CRegions), ElementName = "Regions", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CRegions __Regions;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS2A), ElementName = "S2A", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CS2A __S2A;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CParameters), ElementName = "Parameters", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CParameters __Parameters;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String SequenceBeforeBisulfiteTreatment
		{
			get
			{
				return this.__SequenceBeforeBisulfiteTreatment;
			}
			set
			{
				this.__SequenceBeforeBisulfiteTreatment = value;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Note
		{
			get
			{
				return this.__Note;
			}
			set
			{
				this.__Note = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CRegions Regions
		{
			// Reading Regions, S2A or Parameters on a loaded object whose XML lacked that element
			// creates an empty one. That empty element is then written on the next serialization.
			get
			{
				if ((this.__Regions == null))
				{
					this.__Regions = new Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CRegions();
				}
				return this.__Regions;
			}
			set
			{
				this.__Regions = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CS2A S2A
		{
			// Same lazy creation as Regions; assigning null makes the next read create a fresh,
			// empty CS2A.
			get
			{
				if ((this.__S2A == null))
				{
					this.__S2A = new Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CS2A();
				}
				return this.__S2A;
			}
			set
			{
				this.__S2A = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CParameters Parameters
		{
			get
			{
				if ((this.__Parameters == null))
				{
					this.__Parameters = new Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CParameters();
				}
				return this.__Parameters;
			}
			set
			{
				this.__Parameters = value;
			}
		}
	}
	/// <summary>
	/// Allele record with Frequency, Copies and EditedFrequency. Each has its own Specified flag,
	/// so EditedFrequency can stay absent while Frequency is written.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CAlleleResult", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CAlleleResult : CAllele 
	{
	
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Frequency", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public System.Decimal __Frequency;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __FrequencySpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Copies", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int", Namespace = "CpG_1_0")]
		public System.Int32 __Copies;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __CopiesSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "EditedFrequency", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "decimal", Namespace = "CpG_1_0")]
		public System.Decimal __EditedFrequency;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __EditedFrequencySpecified;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal Frequency
		{
			get
			{
				return this.__Frequency;
			}
			// Raises only the Frequency flag; EditedFrequency keeps its own state.
			set
			{
				this.__Frequency = value;
				this.__FrequencySpecified = true;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Int32 Copies
		{
			get
			{
				return this.__Copies;
			}
			// Any assignment, even 0, makes Copies be written.
			set
			{
				this.__Copies = value;
				this.__CopiesSpecified = true;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal EditedFrequency
		{
			get
			{
				return this.__EditedFrequency;
			}
			// Setting EditedFrequency does not change Frequency, so both values can be kept side
			// by side.
			set
			{
				this.__EditedFrequency = value;
				this.__EditedFrequencySpecified = true;
			}
		}
	}
	/// <summary>
	/// Extends CSequence with Type and Name attributes. The Type mapping names no namespace or
	/// DataType, unlike the other attributes here, so its XML form follows the serializer's default
	/// for STPolymorphismType.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CPolymorphism", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CPolymorphism : CSequence 
	{
	
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Type")]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.STPolymorphismType __Type;

		/// <summary>
		/// While false, Type is omitted on write even if __Type holds a value; the Type setter sets
		/// it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __TypeSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "CpG_1_0")]
		public System.String __Name;
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.STPolymorphismType Type
		{
			get
			{
				return this.__Type;
			}
			// Assigning through this setter is what makes Type appear in the XML.
			set
			{
				this.__Type = value;
				this.__TypeSpecified = true;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Name
		{
			get
			{
				return this.__Name;
			}
			set
			{
				this.__Name = value;
			}
		}
	}
	/// <summary>
	/// Polymorphism setup that owns a list of CAlleleSetup entries. GetEnumerator, Add, the
	/// indexer, Count, Clear and both Remove overloads all forward to AlleleCollection, so each of
	/// them creates the list on first use.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CPolymorphismSetup", Namespace = "CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CPolymorphismSetup : CPolymorphism 
	{
	
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Analyze", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "CpG_1_0")]
		public System.Boolean __Analyze;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __AnalyzeSpecified;

		/// <summary>
		/// Mapped with default form like Type in CPolymorphism, and written only while
		/// __QualityInfluenceSpecified is true.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "QualityInfluence")]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.STQualityInfluence __QualityInfluence;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __QualityInfluenceSpecified;

		/// <summary>
		/// Entries are written as repeated Allele elements directly under this element, with no
		/// wrapper.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CAlleleSetup), ElementName = "Allele", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "CpG_1_0")]
		public CAlleleSetupCollection __AlleleCollection;
      
		/// <summary>
		/// DispId -4 marks this as the enumerator member for COM clients. The public GetEnumerator
		/// also lets C# foreach walk the alleles on this object directly, using the underlying
		/// collection's enumerator.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.AlleleCollection.GetEnumerator();
		}
		
		/// <summary>
		/// Returns whatever the collection's Add returns; no duplicate or null check is made here.
		/// </summary>
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CAlleleSetup Add(Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CAlleleSetup obj)
		{
			return this.AlleleCollection.Add(obj);
		}

		/// <summary>
		/// Read-only; replacing an entry goes through AlleleCollection, and the index range is
		/// checked only by the collection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CAlleleSetup this[ int index ]
		{
			get
			{
				return this.AlleleCollection[ index ];
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Int32 Count
		{
			// Reading Count on an object with no list yet creates an empty one as a side effect.
			get
			{
				return this.AlleleCollection.Count;
			}
		}
		
		public void Clear()
		{
			this.AlleleCollection.Clear();
		}
		
		/// <summary>
		/// Finds the entry by index, then removes it by value. If the same instance also sits at a
		/// lower index, removal by value can take that earlier occurrence. The returned object is
		/// always the one found at index.
		/// </summary>
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.CAlleleSetup Remove(System.Int32 index)
		{
			CAlleleSetup obj = this.AlleleCollection[ index ];
			
			this.AlleleCollection.Remove(obj);
			
			return obj;
		}
		
		/// <summary>
		/// The explicit cast compiles only because CAlleleSetupCollection derives from ArrayList.
		/// Calling through the ArrayList signature accepts any object, not just a CAlleleSetup, and
		/// removes at most the first equal entry.
		/// </summary>
		public void Remove(System.Object obj)
		{
			((System.Collections.ArrayList)this.AlleleCollection).Remove(obj);
		}

      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean Analyze
		{
			get
			{
				return this.__Analyze;
			}
			// A false Analyze is written only after it was assigned here or the flag was set by
			// hand.
			set
			{
				this.__Analyze = value;
				this.__AnalyzeSpecified = true;
			}
		}
      
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0.STQualityInfluence QualityInfluence
		{
			get
			{
				return this.__QualityInfluence;
			}
			// Any assignment, including the enum's default value, marks QualityInfluence as
			// specified.
			set
			{
				this.__QualityInfluence = value;
				this.__QualityInfluenceSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CAlleleSetupCollection AlleleCollection
		{
			// Assigning null through the setter is undone by the next read of this property or of
			// any forwarding member above, which creates a new empty list.
			get
			{
				if ((this.__AlleleCollection == null))
				{
					this.__AlleleCollection = new CAlleleSetupCollection();
				}
				return this.__AlleleCollection;
			}
			set
			{
				this.__AlleleCollection = value;
			}
		}
	}
}
