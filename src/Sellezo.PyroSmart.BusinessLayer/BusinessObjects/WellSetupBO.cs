/*
 * Well setup business object whose properties all read and write straight through to
 * FA.PyroSmartDO.WellSetup, so the object itself holds no copy of the data. Well analysis setups
 * in its collection are identified by the triple of type, major and minor version. Lookup, removal
 * and add-or-replace each scan the collection for that triple. The public
 * AddOrReplaceWellAnalysisSetup turns the interface into an XmlElement and hands it to the private
 * overload, which stores a deep clone.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
	public class WellSetupBO : PyroSmartBO, IWellSetup
	{
		#region Construction
		public WellSetupBO():base(){}
		public WellSetupBO(PyroSmartDO smartObj):base(smartObj){}
		public WellSetupBO(PyroSmartFA fa):base(fa){}
		#endregion

		#region Factory Operations
		/// <summary>
		/// Builds a fresh WellSetupBO around the given data object rather than reusing this
		/// instance.
		/// </summary>
		public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
		{
			PyroSmartBO pyroSmart = new WellSetupBO(smartObj);
			return pyroSmart;
		}
		#endregion

		#region IWellSetup Members

		public string CreatedBy
		{
			get { return FA.PyroSmartDO.WellSetup.CreatedBy; }
			set { FA.PyroSmartDO.WellSetup.CreatedBy = value; }
		}

		public DateTime CreatedDate
		{
			get { return FA.PyroSmartDO.WellSetup.CreatedDate; }
			set { FA.PyroSmartDO.WellSetup.CreatedDate = value; }
		}

		public string Name
		{
			get { return FA.PyroSmartDO.WellSetup.Name; }
			set { FA.PyroSmartDO.WellSetup.Name = value; }
		}

		public AssayType Type
		{
			// Converts between the stored form and AssayType on every get and set; nothing is
			// cached.
			get { return AssayTypeConversion.ConvertToAssayType( FA.PyroSmartDO.WellSetup.Type ); }
			set { FA.PyroSmartDO.WellSetup.Type = AssayTypeConversion.ConvertFromAssayType( value ); ; }
		}

		public string Note
		{
			get { return FA.PyroSmartDO.WellSetup.Note; }
			set { FA.PyroSmartDO.WellSetup.Note = value; }
		}

		public int NrWellAnalysisSetups()
		{
			return FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count;
		}

		public string DispensationOrder
		{
			get { return FA.PyroSmartDO.WellSetup.DispensationOrder; }
			set { FA.PyroSmartDO.WellSetup.DispensationOrder = value; }
		}

		public bool Locked
		{
			get { return FA.PyroSmartDO.WellSetup.Locked; }
			set { FA.PyroSmartDO.WellSetup.Locked = value; }
		}


		/// <summary>
		/// Each call wraps the stored entry in a new WellAnalysisSetup. An index equal to or past
		/// Count returns null.
		/// </summary>
		public IWellAnalysisSetup GetWellAnalysisSetup(int index)
		{
			if ( index < FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count )
			{
				CWellAnalysisSetup wasSetup = FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ index ];
				return new WellAnalysisSetup(wasSetup);
			}
			return null;
		}

		public IWellAnalysisSetup GetWellAnalysisSetup( string type, int majorVersion, int minorVersion )
		{
			if ( this.FA == null )
			{
				return null;
			}
			
			// Returns the first entry whose major, minor and type all match, going through the
			// index overload so it gets the same wrapping.
			for ( int i = 0; i < this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++ )
			{
				if ( this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Major == majorVersion
					&& this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Minor == minorVersion
					&& this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Type == type )
				{
					return this.GetWellAnalysisSetup( i );
				}
			}
			return null;
		}

		public void RemoveWellAnalysisSetup( string type, int majorVersion, int minorVersion )
		{
			// Removes the entries matching the type and version triple; a triple with no match
			// leaves the collection unchanged.
			for ( int i = 0; i < this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++ )
			{
				if ( this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Major == majorVersion
					&& this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Minor == minorVersion
					&& this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Type == type )
				{
					this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Remove( this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ] );
				}
			}
		}

		public void RemoveAllWellAnalysisSetups()
		{
			this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Clear();
		}

		private void AddOrReplaceWellAnalysisSetup( string type, int majorVersion, int minorVersion, DateTime createdDate, XmlElement setup )	// internal method
		{
			// A deep clone is stored, so later changes to the caller's element do not reach the
			// stored setup.
			XmlElement setupClone = (XmlElement)setup.CloneNode( true );

			// The well setup's own assay type is overwritten with this setup's type on both the
			// replace path and the add path.
			this.Type = AssayTypeConversion.ConvertToAssayType( type );

			for ( int i = 0; i < this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++ )
			{
				// On a match only AnyElement is replaced; the entry's Note and other fields stay
				// as they were.
				if ( this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Major == majorVersion
					&& this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Minor == minorVersion
					&& this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ].Type == type )
				{
					(this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[ i ]).AnyElement = setupClone;
					return;
				}
			}

			// No entry matched the triple, so a new one is appended with an empty Note.
			CWellAnalysisSetup wasSetup = new CWellAnalysisSetup( );

			wasSetup.AnyElement = setupClone;
			wasSetup.Major = majorVersion;
			wasSetup.Minor = minorVersion;
			wasSetup.Type = type;
			wasSetup.Note = string.Empty;
			this.FA.PyroSmartDO.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Add( wasSetup );
		}

		#endregion

		#region Other public methods

		/// <summary>
		/// Replaces the existing method/well parameters for a particular type, or adds it to the 
		///   collection of all well setups.
		/// </summary>
		/// <param name="wellAnalysisSetup"></param>
		public void AddOrReplaceWellAnalysisSetup( IWellAnalysisSetup wellAnalysisSetup )
		{
			// The interface's type, versions and created date are passed through, and ToXMLElement
			// supplies the element that the private overload clones.
			AddOrReplaceWellAnalysisSetup( wellAnalysisSetup.Type, wellAnalysisSetup.MajorVersion, wellAnalysisSetup.MinorVersion, wellAnalysisSetup.CreatedDate, wellAnalysisSetup.ToXMLElement() );
		}
		#endregion
	}
}
