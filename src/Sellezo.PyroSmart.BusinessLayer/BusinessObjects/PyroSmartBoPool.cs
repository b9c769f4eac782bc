/*
 * Keeps one process-wide list of weak references to open business objects, so callers can find
 * what is already open for a file path without keeping those objects alive. Add registers an
 * object and, about one call in ten, drops entries whose targets were collected. Find always
 * prunes first, then stores the requested path in _matchString for the FindAll predicate to read
 * and returns the live targets whose Source resolves to the same full path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
	internal class PyroSmartBoPool
	{
		#region Members
		static PyroSmartBoPool _instance = null;
		static System.Threading.Mutex _mutex = new System.Threading.Mutex( );

		private string _matchString;
		/// <summary>
		/// 1000 is only the initial capacity; the list grows past it as needed.
		/// </summary>
		private List<WeakIPyroSmartBOReference> _weakIPyroSmartBOReferenceList = new List<WeakIPyroSmartBOReference>( 1000 );
		#endregion

		#region Construction
		PyroSmartBoPool( ) { }
		public static PyroSmartBoPool Instance( )
		{
			try
			{
				_mutex.WaitOne( );
				{
					if ( null == _instance )
					{
						_instance = new PyroSmartBoPool( );
					}
				}
				_mutex.ReleaseMutex( );
			}
			catch ( Exception )
			{
				_mutex.ReleaseMutex( );
			}
			return _instance;
		}

		public void Add( IPyroSmartBO pyroSmartBO )
		{
			_weakIPyroSmartBOReferenceList.Add( new WeakIPyroSmartBOReference( pyroSmartBO ) );
			// Next(0, 10) yields 0 to 9, so the pruning below runs on roughly one Add in ten.
			Random rnd = new Random( );
			int value = rnd.Next( 0, 10 );
			if ( 0 == value )
			{
				ClearDeadReferences( );
			}
		}
		#endregion

		#region Method
		public IPyroSmartBO[] Find( string source )
		{
			ClearDeadReferences( );
			// FindObjectsWithMatchingSource has no parameter for the path, so it must be set here
			// before FindAll runs.
			_matchString = source;
			List<WeakIPyroSmartBOReference> list = _weakIPyroSmartBOReferenceList.FindAll( FindObjectsWithMatchingSource );
			return list.ConvertAll<IPyroSmartBO>( ConvertToIPyroSmartBO ).ToArray( );
		}

		private bool FindObjectsWithMatchingSource( WeakIPyroSmartBOReference w )
		{
			// Both sides go through Path.GetFullPath, so a relative path and an absolute one to
			// the same file compare equal; the comparison is case-sensitive, and empty sources are
			// rejected.
			return w.IsAlive &&
				!String.IsNullOrEmpty( w.Source ) &&
				!String.IsNullOrEmpty( _matchString ) &&
				0 == String.Compare( Path.GetFullPath( w.Source ), Path.GetFullPath( _matchString ) );
		}

		private void ClearDeadReferences( )
		{
			_weakIPyroSmartBOReferenceList.RemoveAll( delegate( WeakIPyroSmartBOReference pyroSmartBO )
			{
				return !pyroSmartBO.IsAlive;
			} );
		}

		private IPyroSmartBO ConvertToIPyroSmartBO( WeakIPyroSmartBOReference w )
		{
			return (IPyroSmartBO)w.Target;
		}
		#endregion

		#region WeakIPyroSmartBOReference

		public class WeakIPyroSmartBOReference : WeakReference
		{
			/// <summary>
			/// The false argument makes this a short weak reference, so the pool never keeps an
			/// object from being collected.
			/// </summary>
			public WeakIPyroSmartBOReference( IPyroSmartBO pyroSmartBO )
				: base( pyroSmartBO, false )
			{
			}

			public string Source
			{
				get
				{
					// A collected target reports an empty Source, which the Find predicate
					// rejects.
					if ( !this.IsAlive || null == this.Target )
					{
						return string.Empty;
					}
					return ( (IPyroSmartBO)this.Target ).Source;
				}
			}

			public IPyroSmartBO IPyroSmartBO
			{
				get
				{
					if ( !this.IsAlive || null == this.Target )
					{
						return null;
					}
					return (IPyroSmartBO)this.Target;
				}
			}
		}
		#endregion
	}
}
