/*
 * Typed ArrayList wrappers and two XML-mapped classes for the CpG_1_0 namespace. Each collection
 * class adds a typed Add, Insert and Remove, plus an indexer that casts on read, so callers get
 * items without casting while XmlSerializer still sees an indexable list. CS2A holds a Pattern
 * attribute and two flattened element lists, Polymorphism and Sequence. Each list is backed by one
 * of these collections and is created empty on first read. CSequence carries a Position attribute
 * whose companion flag decides whether it is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Resources;


#pragma warning disable 1591

namespace Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0
{
	/// <summary>
	/// Items are stored as object, and the inherited untyped Add(object) and Insert(int, object)
	/// remain callable. An element of another type can therefore get in, and the typed indexer then
	/// throws InvalidCastException when that element is read.
	/// </summary>
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWarningCollection : System.Collections.ArrayList
	{
        public CWarning Add(CWarning obj)
		{
			// ArrayList.Add returns the new index. That index is discarded so the method can
			// return the stored item itself for use in the same expression.
			base.Add(obj);
			return obj;
		}
        
		public CWarning Add()
		{
			// The list keeps the same reference it returns, so filling in the new CWarning
			// afterwards changes the element in the collection.
			return this.Add(new CWarning());
		}
        
		public void Insert(int index, CWarning obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CWarning obj)
		{
			// Removes only the first element that Equals obj. If none matches, nothing happens and
			// no exception is raised.
			base.Remove(obj);
		}
        
		public CWarning this[int index] 
		{
			get
			{
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException from ArrayList
				// before the cast is reached.
				return (CWarning)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
    
	/// <summary>
	/// Same typed-wrapper pattern as CWarningCollection, here for CAlleleResult. Each collection
	/// class below repeats it for its own item type.
	/// </summary>
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CAlleleResultCollection : System.Collections.ArrayList
	{
        public CAlleleResult Add(CAlleleResult obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CAlleleResult Add()
		{
			return this.Add(new CAlleleResult());
		}
        
		public void Insert(int index, CAlleleResult obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CAlleleResult obj)
		{
			base.Remove(obj);
		}
        
		public CAlleleResult this[int index] 
		{
			get
			{
				return (CAlleleResult)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
    
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSequenceCollection : System.Collections.ArrayList
	{
        public CSequence Add(CSequence obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CSequence Add()
		{
			return this.Add(new CSequence());
		}
        
		public void Insert(int index, CSequence obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CSequence obj)
		{
			base.Remove(obj);
		}
        
		public CSequence this[int index] 
		{
			get
			{
				return (CSequence)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
    
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CVariableRegionCollection : System.Collections.ArrayList
	{
        public CVariableRegion Add(CVariableRegion obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CVariableRegion Add()
		{
			return this.Add(new CVariableRegion());
		}
        
		public void Insert(int index, CVariableRegion obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CVariableRegion obj)
		{
			base.Remove(obj);
		}
        
		public CVariableRegion this[int index] 
		{
			get
			{
				return (CVariableRegion)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
    
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRegionCollection : System.Collections.ArrayList
	{
        public CRegion Add(CRegion obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CRegion Add()
		{
			return this.Add(new CRegion());
		}
        
		public void Insert(int index, CRegion obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CRegion obj)
		{
			base.Remove(obj);
		}
        
		public CRegion this[int index] 
		{
			get
			{
				return (CRegion)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPolymorphismSetupCollection : System.Collections.ArrayList
	{
        public CPolymorphismSetup Add(CPolymorphismSetup obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CPolymorphismSetup Add()
		{
			return this.Add(new CPolymorphismSetup());
		}
        
		public void Insert(int index, CPolymorphismSetup obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CPolymorphismSetup obj)
		{
			base.Remove(obj);
		}
        
		public CPolymorphismSetup this[int index] 
		{
			get
			{
				return (CPolymorphismSetup)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
    
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CAlleleSetupCollection : System.Collections.ArrayList
	{
        public CAlleleSetup Add(CAlleleSetup obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CAlleleSetup Add()
		{
			return this.Add(new CAlleleSetup());
		}
        
		public void Insert(int index, CAlleleSetup obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CAlleleSetup obj)
		{
			base.Remove(obj);
		}
        
		public CAlleleSetup this[int index] 
		{
			get
			{
				return (CAlleleSetup)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
    
	[SerializableAttribute()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPolymorphismResultCollection : System.Collections.ArrayList
	{
        public CPolymorphismResult Add(CPolymorphismResult obj)
		{
			base.Add(obj);
			return obj;
		}
        
		public CPolymorphismResult Add()
		{
			return this.Add(new CPolymorphismResult());
		}
        
		public void Insert(int index, CPolymorphismResult obj)
		{
			base.Insert(index, obj);
		}
        
		public void Remove(CPolymorphismResult obj)
		{
			base.Remove(obj);
		}
        
		public CPolymorphismResult this[int index] 
		{
			get
			{
				return (CPolymorphismResult)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

    /// <summary>
    /// Type and root names default to CS2A in namespace CpG_1_0. Its list elements are written
    /// qualified, while its Pattern attribute is not.
    /// </summary>
    [SerializableAttribute()]
	[XmlType(TypeName="CS2A", Namespace="CpG_1_0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlRoot()]
    public class CS2A
    {
        /// <summary>
        /// A null Pattern produces no attribute. No Specified flag is needed because a string can
        /// express absence by itself.
        /// </summary>
        [XmlAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pattern;
        
		/// <summary>
		/// XmlElement on a collection field writes each item as its own Polymorphism element
		/// directly under CS2A, with no wrapping element. Type tells the serializer what each item
		/// is.
		/// </summary>
		[XmlElement(Type=typeof(CPolymorphismSetup), ElementName="Polymorphism", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPolymorphismSetupCollection __PolymorphismCollection;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(CSequence), ElementName="Sequence", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        public CSequenceCollection __SequenceCollection;
        
		
		[XmlIgnore()]
		public string Pattern 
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

		[XmlIgnore()]
		public CPolymorphismSetupCollection PolymorphismCollection 
		{ 
			get
			{
				// Readers never see null, while an untouched instance keeps the field null.
				// Assigning null through the setter is undone by the next read, which installs a
				// new empty collection.
				if (this.__PolymorphismCollection == null) 
				{
					this.__PolymorphismCollection = new CPolymorphismSetupCollection();
				}
				return this.__PolymorphismCollection;
			}
			set
			{
				this.__PolymorphismCollection = value;
			}
		}
		
		[XmlIgnore()]
		public CSequenceCollection SequenceCollection 
		{ 
			get
			{
				if (this.__SequenceCollection == null) 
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
    }
    
	[SerializableAttribute()]
	[XmlType(TypeName="CSequence", Namespace="CpG_1_0")]
	[XmlRoot()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSequence
	{
        /// <summary>
        /// XmlSerializer pairs __Position with __PositionSpecified by the member name plus the
        /// Specified suffix. While the flag is false, the Position attribute is left out on write.
        /// On read, the serializer sets the flag to true when the attribute is present.
        /// </summary>
        [XmlAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="CpG_1_0")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Position;
        
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PositionSpecified;
		
		[XmlAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Pattern;
		
		[XmlIgnore()]
		public int Position
		{
			get
			{
				// Returns 0 when no position was ever set or read. This looks the same as an
				// explicit 0 unless __PositionSpecified is checked.
				return this.__Position;
			}
			set
			{
				this.__Position = value;
				// Raising the flag here is what makes a value set through the property reach the
				// XML. Writing __Position = 5 directly leaves the flag false, so the 5 is not
				// serialized.
				this.__PositionSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public string Pattern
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
    }    
}

#pragma warning restore 1591
