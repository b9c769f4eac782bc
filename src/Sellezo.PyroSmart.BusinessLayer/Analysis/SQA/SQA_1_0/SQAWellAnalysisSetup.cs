using System; 
using System.Xml;
using Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	/// <summary>
	/// SQA.
	/// </summary>
	public class SQAWellAnalysisSetup : ISQAWellAnalysisSetup
	{
		#region Member variables
		/// <summary>
		/// Wrapper.
		/// </summary>
		private SQA_1_0_Wrapper _wrapper = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SQAWellAnalysisSetup"/> class.
		/// </summary>
		/// <remarks>
		/// This constructor is never used and is only declared as such so that the C# compiler does not declare one by
		/// default. If the default constructor is used, we will not remember what the created date is supposed to be.
		/// </remarks>
		SQAWellAnalysisSetup()
		{
			// The created date is taken when the instance is built, not when the settings were
			// first made, so an instance rebuilt from XML gets the time it was loaded.
			this._createdDate = DateTime.Now;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SQAWellAnalysisSetup"/> class.
		/// For internal use only.
		/// </summary>
		/// <param name="setup">Setup.</param>
		public SQAWellAnalysisSetup(SQAAnalysis setup)
		{
			this._createdDate = DateTime.Now;
			this._wrapper = new SQA_1_0_Wrapper(setup);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SQAWellAnalysisSetup"/> class.
		/// For internal use only.
		/// </summary>
		/// <param name="dispOrder">Disp order.</param>
		public SQAWellAnalysisSetup(string dispOrder)
		{
			this._createdDate = DateTime.Now;
			this._wrapper = new SQA_1_0_Wrapper(dispOrder);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SQAWellAnalysisSetup"/> class.
		/// For internal use only.
		/// </summary>
		/// <param name="xmlElement">XML element.</param>
		public SQAWellAnalysisSetup(XmlElement xmlElement)
		{
			this._createdDate = DateTime.Now;
			// All settings are read from the element; this object holds none of them itself apart
			// from the created date.
			this._wrapper = new SQA_1_0_Wrapper(xmlElement);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the APeak reduction factor.
		/// </summary>
		/// <value>
		/// The APeak reduction factor.
		/// </value>
		public decimal APeakReductionFactor
		{
			get
			{
				return this._wrapper.APeakReductionFactor;
			}
			set
			{
				this._wrapper.APeakReductionFactor = value;
			}
		}

		/// <summary>
		/// Gets or sets the quality control window.
		/// </summary>
		/// <value>
		/// The quality control window.
		/// </value>
		public int QualityControlWindow
		{
			get
			{
				return this._wrapper.QualityControlWindow;
			}
			set
			{
				this._wrapper.QualityControlWindow = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether homopolymer should be handled.
		/// </summary>
		/// <value>
		///   <c>true</c> if homopolymer; otherwise, <c>false</c>.
		/// </value>
		public bool Homopolymer
		{
			get
			{
				return this._wrapper.Homopolymer;
			}
			set
			{
				this._wrapper.Homopolymer = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether minus shift compensation should be handled.
		/// </summary>
		/// <value>
		///   <c>true</c> if minus shift compensation; otherwise, <c>false</c>.
		/// </value>
		public bool MinusShiftCompensation
		{
			get
			{
				return this._wrapper.MinusShiftCompensation;
			}
			set
			{
				this._wrapper.MinusShiftCompensation = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether plus shift compensation should be handled.
		/// </summary>
		/// <value>
		///   <c>true</c> if plus shift compensation; otherwise, <c>false</c>.
		/// </value>
		public bool PlusShiftCompensation
		{
			get
			{
				return this._wrapper.PlusShiftCompensation;
			}
			set
			{
				this._wrapper.PlusShiftCompensation = value;
			}
		}

		/// <summary>
		/// Gets or sets the known dispensations.
		/// </summary>
		/// <value>
		/// The known dispensations.
		/// </value>
		public int[] KnownDisps
		{
			get
			{
				// Reads go through the wrapper every time, so the caller gets whatever array the
				// wrapper returns on each call.
				return this._wrapper.GetKnownDispensations();
			}
			set
			{
				this._wrapper.SetKnownDispensations(value);
			}
		}

		/// <summary>
		/// Gets or sets the RLU cut off check value.
		/// </summary>
		/// <value>
		/// The RLU cut off check value.
		/// </value>
		public decimal RLUCutOffCheckValue
		{
			get
			{
				return this._wrapper.RLUCutOffCheckedValue;
			}
			set
			{
				this._wrapper.RLUCutOffCheckedValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the RLU cut off failed value.
		/// </summary>
		/// <value>
		/// The RLU cut off failed value.
		/// </value>
		public decimal RLUCutOffFailedValue
		{
			get
			{
				return this._wrapper.RLUCutOffFailedValue;
			}
			set
			{
				this._wrapper.RLUCutOffFailedValue = value;
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Gets or sets the note.
		/// </summary>
		/// <value>
		/// The note.
		/// </value>
		public string Note
		{
			get
			{
				return this._wrapper.Note;
			}
			set
			{
				this._wrapper.Note = value;
			}
		}

		/// <summary>
		/// Toes the default.
		/// </summary>
		public void ToDefault( )
		{
			// The current disp order is read first and written back before the parameters are
			// reset, so the order survives the reset. A null or empty order is not written back.
			string dispOrder = this.GetDispOrder(); ;

			if ( !String.IsNullOrEmpty(dispOrder) )
			{
				this.SetDispOrder(dispOrder);
			}

			// This runs last so that the defaults are applied after the disp order has been put
			// back in place.
			this.SetParametersToDefault();
		}

		/// <summary>
		/// Sets the disp order.
		/// </summary>
		/// <param name="dispOrder">Disp order.</param>
		public void SetDispOrder( string dispOrder )
		{
			this._wrapper.DispOrder = dispOrder;
		}

		/// <summary>
		/// Sets the short disp order.
		/// </summary>
		/// <param name="shortDispOrder">Sets the short disp order.</param>
		public void SetShortDispOrder( string shortDispOrder )
		{
			this._wrapper.ShortDispOrder = shortDispOrder;
		}

		/// <summary>
		/// Gets the disp order.
		/// </summary>
		/// <returns>The disp order.</returns>
		public string GetDispOrder()
		{
			return this._wrapper.DispOrder;
		}

		/// <summary>
		/// Gets the short disp order.
		/// </summary>
		/// <returns>The short disp order.</returns>
		public string GetShortDispOrder()
		{
			return this._wrapper.ShortDispOrder;
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Sets the parameters to default.
		/// </summary>
		private void SetParametersToDefault()
		{
			// The defaults are applied through the setup's own public setters, so every value ends
			// up in the wrapper.
			Analysis.SetTheAnalysisParametersToDefaultValues( this );
		}
		#endregion

		#region Interface functions
		///<summary>
		///Returns true if the supplied parameter data set is equal to the inherited one
		///</summary>
		///<param name="wellSetup">The analysis setup data to compare</param>
		///<param name="includeDispOrder">True if the comparision should include the disp order</param>
		///<returns>True if the supplied parameter data set is equal to the inherited one</returns>
		public bool Equal( IWellAnalysisSetup wellSetup, bool includeDispOrder )
		{
			// Every check below runs even after a mismatch is found; the result only ever moves
			// from true to false.
			bool parametersAreEqual = true;

			// A setup of another kind makes the cast yield null, the block below is skipped and
			// the method returns true, so a non-SQA setup always counts as equal.
			ISQAWellAnalysisSetup anotherSetup = wellSetup as ISQAWellAnalysisSetup;
			ISQAWellAnalysisSetup thisSetup = (ISQAWellAnalysisSetup)this;

			if ( anotherSetup != null ) 
			{
				if ( thisSetup.APeakReductionFactor != anotherSetup.APeakReductionFactor )
				{
					parametersAreEqual = false;
				}

				if ( thisSetup.RLUCutOffCheckValue != anotherSetup.RLUCutOffCheckValue )
				{
					parametersAreEqual = false;
				}

				if ( thisSetup.RLUCutOffFailedValue != anotherSetup.RLUCutOffFailedValue )
				{
					parametersAreEqual = false;
				}

				// When only one side has no known dispensations, that side is replaced by an array
				// of -1 of the other side's length, so a null list compares equal to a list whose
				// entries are all -1.
				int[] leftSideOfComparison = anotherSetup.KnownDisps == null
					&& thisSetup.KnownDisps != null
					? ArrayFunctions.CreateArray( - 1, thisSetup.KnownDisps.Length )
					: anotherSetup.KnownDisps;

				// Mirror of the substitution above for the case where this setup has no known
				// dispensations. When both are null, both stay null and the comparison is left to
				// ArrayFunctions.AreEqual.
				int[] rightSideOfComparison = thisSetup.KnownDisps == null
					&& anotherSetup.KnownDisps != null
					? ArrayFunctions.CreateArray( - 1, anotherSetup.KnownDisps.Length )
					: thisSetup.KnownDisps;

				if ( !ArrayFunctions.AreEqual(
					leftSideOfComparison,
					rightSideOfComparison ) )
				{
					parametersAreEqual = false;
				}

				if ( thisSetup.QualityControlWindow != anotherSetup.QualityControlWindow )
				{
					parametersAreEqual = false;
				}

				if ( thisSetup.PlusShiftCompensation != anotherSetup.PlusShiftCompensation )
				{
					parametersAreEqual = false;
				}

				if ( thisSetup.MinusShiftCompensation != anotherSetup.MinusShiftCompensation )
				{
					parametersAreEqual = false;
				}

				if ( thisSetup.Homopolymer != anotherSetup.Homopolymer )
				{
					parametersAreEqual = false;
				}

				// The disp order is compared only on request, as a plain string comparison, so
				// orders differing only in case or whitespace are unequal.
				if ( includeDispOrder && thisSetup.GetDispOrder() != anotherSetup.GetDispOrder() )
				{
					parametersAreEqual = false;
				}

			}

			return parametersAreEqual;
		}

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public string Type
		{
			get
			{
				// Type, major and minor version and namespace are fixed for this class and
				// identify the SQA 1.0 setup format.
				return ( "SQA" );
			}
		}

		/// <summary>
		/// Gets the version of major.
		/// </summary>
		/// <value>
		/// The major version.
		/// </value>
		public int MajorVersion
		{
			get
			{
				return ( 1 );
			}
		}

		/// <summary>
		/// Gets the version of minor.
		/// </summary>
		/// <value>
		/// The minor version.
		/// </value>
		public int MinorVersion
		{
			get
			{
				return ( 0 );
			}
		}

		/// <summary>
		/// Gets the namespace.
		/// </summary>
		/// <value>
		/// The namespace.
		/// </value>
		public string Namespace
		{
			get
			{
				return ( "SQA 1_0" );
			}
		}

		/// <summary>
		/// Builds the xml element for setup parameters data.
		/// </summary>
		/// <returns>The xml element.</returns>
		public XmlElement ToXMLElement()
		{
			// The export comes entirely from the wrapper, so the created date is never written to
			// the XML.
			return this._wrapper.ToXMLElement();
		}

		readonly DateTime _createdDate;
		/// <summary>
		/// Gets the created date.
		/// </summary>
		/// <value>
		/// The created date.
		/// </value>
		public DateTime CreatedDate
		{
			get
			{
				return this._createdDate;
			}
		}
		#endregion
	}
}
