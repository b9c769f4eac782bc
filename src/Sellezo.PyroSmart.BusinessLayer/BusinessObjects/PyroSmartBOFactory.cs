using System;
using System.Windows.Forms;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using LocalizedText = Sellezo.PyroSmart.BusinessLayer.Properties.LocalizedUserMessages;
using PyroBOResources = Sellezo.PyroSmart.BusinessLayer.Properties.Resources;
using ExceptionMessages = Sellezo.PyroSmart.BusinessLayer.Properties.ExceptionMessages;
using FormattedMessages = Sellezo.PyroSmart.BusinessLayer.Properties.FormattedMessages;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
	/// <summary>
	/// Single shared factory for creating, loading, copying and saving business objects. The name
	/// counters are held per instance, so they last for the whole process.
	/// </summary>
	public class PyroSmartBOFactory
	{
		//private var
		static PyroSmartBOFactory _instance = null;
		static System.Threading.Mutex _mutex = new System.Threading.Mutex( );

		private int _nrNewRunsCreatedCounter = 1;
		private int _nrNewWellSetupsCreatedCounter = 1;
		private int _nrNewInstrumentSetupsCreatedCounter = 1;

		private PyroSmartBOFactory() { }

		public static PyroSmartBOFactory Instance( )
		{
			try
			{
				_mutex.WaitOne( );
				{
					if ( null == _instance )
					{
						_instance = new PyroSmartBOFactory( );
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

		private int NrNewRunsCreated   // the number of new runs created
		{
			get { return _nrNewRunsCreatedCounter; }
			set { _nrNewRunsCreatedCounter = value; }
		}
		private int NrNewWellSetupsCreated   // the number of new WellSetups created
		{
			get { return _nrNewWellSetupsCreatedCounter; }
			set { _nrNewWellSetupsCreatedCounter = value; }
		}
		private int NrNewInstrumentSetupsCreated   // the number of new Instrument Setups created
		{
			get { return _nrNewInstrumentSetupsCreatedCounter; }
			set { _nrNewInstrumentSetupsCreatedCounter = value; }
		}

		public IRun CreateRun( )
		{
			// When no plate format is given, a run defaults to the 96-well format.
			return CreateRun( PlateFormats.Format_96Wells );
		}

		public IRun CreateRun(PlateFormats plateFormats)
		{
			IRun newRun;
			RunBO runBO = new RunBO(plateFormats);
			newRun = runBO;
			runBO.AddChangeLogItem(PyroBOResources.ChangelogMessageWhenCreating);
			newRun.Name = "[Untitled]";
			newRun.CreatedDate = DateTime.Now;
			newRun.CreatedBy = PyroSmartUser.Instance().Name;
			newRun.Major = ApplicationInfo.MajorVersion;
			newRun.Minor = ApplicationInfo.MinorVersion;
			newRun.Build = ApplicationInfo.BuildVersion;
			newRun.Revision = ApplicationInfo.RevisionVersion;
			return newRun;
		}

		public IInstrumentSetup CreateInstrumentSetup( )
		{
			IInstrumentSetup newInstrument;
			InstrumentSetupBO instrumentSetupBO = new InstrumentSetupBO( );
			newInstrument = instrumentSetupBO;
			instrumentSetupBO.AddChangeLogItem( PyroBOResources.ChangelogMessageWhenCreating );
			// The postfix increment numbers the setups in creation order: the first is "Instrument
			// Setup 1", then "Instrument Setup 2", and so on.
			newInstrument.Name = "Instrument Setup " + NrNewInstrumentSetupsCreated++;
			newInstrument.CreatedDate = DateTime.Now;
			newInstrument.CreatedBy = PyroSmartUser.Instance().Name;
			newInstrument.Major = ApplicationInfo.MajorVersion;
			newInstrument.Minor = ApplicationInfo.MinorVersion;
			newInstrument.Build = ApplicationInfo.BuildVersion;
			newInstrument.Revision = ApplicationInfo.RevisionVersion;
			return newInstrument;
		}

		public IWellSetup CreateWellSetup( )
		{
			IWellSetup newWellSetup;
			WellSetupBO wellSetupBO = new WellSetupBO( );
			newWellSetup = wellSetupBO;
			wellSetupBO.AddChangeLogItem( PyroBOResources.ChangelogMessageWhenCreating );
			newWellSetup.Name = "[Untitled]";
			newWellSetup.CreatedDate = DateTime.Now;
			newWellSetup.CreatedBy = PyroSmartUser.Instance().Name;
			newWellSetup.Major = ApplicationInfo.MajorVersion;
			newWellSetup.Minor = ApplicationInfo.MinorVersion;
			newWellSetup.Build = ApplicationInfo.BuildVersion;
			newWellSetup.Revision = ApplicationInfo.RevisionVersion;
			return newWellSetup;
		}

		/// <summary>
		/// Returns null when the XML is not recognised as a PyroSmart document; no exception is
		/// thrown for that case.
		/// </summary>
		public IPyroSmartBO XMLDeserialize( string pyroSmartDOXML )
		{
			#region Input preconditions
			//pyroSmart xml string normaly created by the PyroSmart doc XML serialize method
			#endregion
			IPyroSmartBO pyroSmartBO = null;
			PyroSmartFA _fa = new PyroSmartFA( );
			_fa.XMLDeserialize( pyroSmartDOXML );
			// Check if the file was recognized as a PyroSmartDO
			if ( _fa.PyroSmartDOType == DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO )
			{
				return pyroSmartBO;
			}
			pyroSmartBO = CreatePyroSmartObj( _fa );
			return pyroSmartBO;
		}


		/// <summary>
		/// Only PyroSmartBO instances can be serialised. Any other IPyroSmartBO gives null.
		/// </summary>
		public string XMLSerialize(IPyroSmartBO obj)
		{
			#region Input preconditions
			//make sure obj is a PyroSmartBO
			#endregion
			if (obj is PyroSmartBO)
			{
				PyroSmartBO pyroSmartBO = (PyroSmartBO)obj;
				return pyroSmartBO.XMLSerialize();
			}
			return null;
		}

		/// <summary>
		/// Prefers the copy already open in memory, so unsaved edits are included. If the file is
		/// not open, it is loaded and then closed, so the file is not left registered as open.
		/// </summary>
		public IPyroSmartBO Copy( string path )
		{
			IPyroSmartBO[] list = PyroSmartBoPool.Instance().Find( path );
			if ( list.Length > 1 )
			{
				// Each file may have at most one open object. Finding more than one is treated as
				// an invalid state.
				throw new UnsupportedStateException( ExceptionMessages.MaximunOfOneInstanceFromEachFile );
			}
			else if ( list.Length == 0 )
			{
				IPyroSmartBO pyroSmartBO = Load( path );
				if ( pyroSmartBO != null )
				{
					pyroSmartBO.Close( );
				}
				return pyroSmartBO;
			}
			else
			{
				// Copies through an XML round trip, so the result does not share state with the
				// open object.
				return Copy( list[0] );
			}
		}

		/// <summary>
		/// Create a RunBO instance from a run that is open, if the path is not to a currently open run a run object
		///	retrieved from the file will sent back.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public IRun CopyRunInfoAndRunSetupFromRun( string path )
		{
			IPyroSmartBO[] list = PyroSmartBoPool.Instance().Find( path );
			IRun run = null;
			if ( list.Length > 1 )
			{
				throw new UnsupportedStateException( ExceptionMessages.MaximunOfOneInstanceFromEachFile );
			}
			IPyroSmartBO pyroSmartBO;
			if ( list.Length == 0 )
			{
				// Same rule as Copy(string): a file that is not open is loaded only for reading
				// and is closed straight away.
				pyroSmartBO = Load( path );
				if ( pyroSmartBO != null )
				{
					pyroSmartBO.Close( );
				}
			}
			else
			{
				pyroSmartBO = list[0];
			}

			if ( pyroSmartBO is IRun )
			{
				run = (IRun)pyroSmartBO;
			}

			if ( run != null )
			{
				IRun copyOfRun = run.CopyRunSetupAndRunInfoToNewRun( );
				copyOfRun.Name = LocalizedText.NewUnsavedFileNamed;
				copyOfRun.CreatedDate = DateTime.Now;
				copyOfRun.Note = run.Note;
				copyOfRun.CreatedBy = PyroSmartUser.Instance( ).Name;
				return copyOfRun;
			}
			// Returns null when the path does not exist or does not hold a run.
			return null;
		}

		/// <summary>
		/// Makes a copy of the PyroSmartBO and returns a copy in a new instance of the PyroSmartBO
		/// </summary>
		/// <param name="obj"></param>
		public IPyroSmartBO Copy(IPyroSmartBO pyroSmartBO)
		{
			#region Input preconditions
			//pyroSmartBO is a PyroSmartBO
			#endregion
			return XMLDeserialize( XMLSerialize( pyroSmartBO ) );
		}

		/// <summary>
		/// Retrieves a PyroSmartDO from a file and returns a PyroSmartBO with the PyroSmartDO encapsulated 
		/// </summary>
		/// <param name="path"></param>
		public IPyroSmartBO Load(string path)
		{
			#region Input preconditions
			//path should be a xml file containing a PyroSmartDO
			#endregion
			IPyroSmartBO pyroSmartBO = null;
			// A missing file, or a file that is not a PyroSmart document, gives null rather than
			// an exception.
			if ( !System.IO.File.Exists( path ) )
			{
				return pyroSmartBO;
			}
			PyroSmartFA _fa = new PyroSmartFA();
			_fa.Load(path);
			// Check if the file was recognized as a PyroSmartDO
			if ( _fa.PyroSmartDOType == DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO )
			{
				return pyroSmartBO;
			}
			pyroSmartBO = CreatePyroSmartObj(_fa);
			return pyroSmartBO;
		}

		/// <summary>
		/// Retrieves a PyroSmartDO from a file and returns a PyroSmartBO with the PyroSmartDO encapsulated 
		/// </summary>
		/// <param name="path"></param>
		public IPyroSmartBO LoadReadOnly(string path)
		{
			#region Input preconditions
			//path should be a xml file containing a PyroSmartDO
			#endregion
			IPyroSmartBO pyroSmartBO = null;
			if ( !System.IO.File.Exists( path ) )
			{
				return pyroSmartBO;
			}
			PyroSmartFA _fa = new PyroSmartFA( );
			_fa.LoadReadOnly( path );

			// Check if the file was recognized as a PyroSmartDO
			if ( _fa.PyroSmartDOType == DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO )
			{
				return pyroSmartBO;
			}
			pyroSmartBO = CreatePyroSmartObj(_fa);
			return pyroSmartBO;
		}

		/// <summary>
		/// Builds the business object that matches the document type the file accessor detected.
		/// For objects named by IPyroSmart, the name is taken from the source file name.
		/// </summary>
		private static IPyroSmartBO CreatePyroSmartObj( PyroSmartFA fa )
		{
			IPyroSmartBO pyroSmartBO = null;

			switch ( fa.PyroSmartDOType )
			{
				case DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.InstrumentSetup:
					pyroSmartBO = new InstrumentSetupBO( fa );
					break;

				case DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.Run:
					pyroSmartBO = new RunBO( fa );
					break;

				case DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.RunInfo:
					pyroSmartBO = new RunInfoBO( fa );
					break;

				case DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.RunSetup:
					pyroSmartBO = new RunSetupBO( fa );
					break;

				case DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.WellSetup:
					pyroSmartBO = new WellSetupBO( fa );
					break;

				case DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO:
					{
						pyroSmartBO = null;
						break;
					}
				default:
					{
						pyroSmartBO = null;
						break;
					}
			}

			// set the name of PyroSmart objects representing file content
			if ( pyroSmartBO is IPyroSmart )
			{
				#region Input preconditions
				if ( pyroSmartBO != null )
				{
					if ( !string.IsNullOrEmpty( pyroSmartBO.Source ) )
					{
						((IPyroSmart)pyroSmartBO).Name = System.IO.Path.GetFileNameWithoutExtension( pyroSmartBO.Source );
					}
				}
				#endregion


				// Any IPyroSmart object must end up with a non-empty name. Otherwise loading fails
				// with an exception.
				if ( ( pyroSmartBO != null && ((IPyroSmart)pyroSmartBO).Name == null ) || ( ( (IPyroSmart)pyroSmartBO ).Name == string.Empty ) )
				{
					pyroSmartBO = null;
					throw new PyroSmartException( ExceptionMessages.UnnamedPyroSmartObject );
				}
			}
			return pyroSmartBO;
		}


		// Save functions

		/// <summary>
		/// Save the object graph to the defined path
		/// </summary>
		/// <param name="obj"></param>
		public void Save(IPyroSmartBO obj)
		{
			#region Input preconditions
			//obj is a PyroSmartBO
			#endregion
			bool isReadOnly = obj.IsReadOnly;
			// Read-only documents are refused before any write is attempted. Saving them to a
			// different path goes through the overloads that take a path.
			if (isReadOnly)
			{
				throw new FileOperationException(ExceptionMessages.FailedToSaveDocumentReadOnly);
			}
			Save(obj, obj.Source);
		}
		/// <summary>
		/// Save the object graph to the defined path
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="path"></param>
		public void Save( IPyroSmartBO obj, string path )
		{
			Save( obj, path, false );
		}

		/// <summary>
		/// Save the object graph to the defined path
		/// </summary>
		/// <param name="obj">Object to save</param>
		/// <param name="path">Path of file</param>
		/// <param name="bOverride">Override a read-only file attribute</param>
		public void Save( IPyroSmartBO obj, string path, bool bOverride )
		{
			PyroSmartBO pyroSmartBO = obj as PyroSmartBO;
			if ( pyroSmartBO != null )
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo( path );
				if ( fileInfo.Exists )
				{
					if ( fileInfo.IsReadOnly )
					{
						if ( bOverride )
						{
							// XOR clears the ReadOnly flag here; this branch is reached only when
							// the flag is set, so it is never turned on by mistake.
							fileInfo.Attributes = fileInfo.Attributes ^ System.IO.FileAttributes.ReadOnly;
						}
						else
						{
							throw new FileOperationException( FormattedMessages.CannotSaveFileIsReadOnly( path ) );
						}
					}
				}
				// The save entry is added to the change log before writing, so the saved file
				// includes it.
				pyroSmartBO.AddChangeLogItem( PyroBOResources.ChangelogMessageWhenSaving );
				bool bResult = pyroSmartBO.Save( path );
				if ( !bResult )		// Save operation failed
				{
					throw new FileOperationException( FormattedMessages.FailedToSave( path ) );
				}
				// After a successful save the name follows the file the object now points to. For
				// example, saving to "C:\runs\A12.xml" renames it to "A12".
				if ( bResult && obj is IPyroSmart )
				{
					((IPyroSmart)pyroSmartBO).Name = System.IO.Path.GetFileNameWithoutExtension( pyroSmartBO.Source );
				}
			}
			else
			{
				throw new ArgumentException( ExceptionMessages.InputParameterIsOfWrongType, "obj" );
			}
		}

		private bool CheckThatSaveSucceeded( string path, out string message )
		{
			// Check that file exists
			if ( !System.IO.File.Exists( path ) )
			{
				message = ExceptionMessages.FailedToSaveDocumentNoPath;
				return false;
			}
			// Validate the PyroSmartDO
			PyroSmartFA _fa = new PyroSmartFA();
			_fa.Load(path);
			if (_fa.PyroSmartDOType == DataLayer.Services.PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO)
			{
				message = ExceptionMessages.FailedToSaveFailedVerification;
				return false;
			}
			message = LocalizedText.SaveSucceeded;
			return true;
		}

		/// <summary>
		/// Copies a PyroSmart object into the clipboard as a string
		/// 
		/// Throws an exception when the job fails.
		/// </summary>
		/// <param name="fileName"></param>
		public void CopyPyroSmartObjectToClipboardAsString( string fileName )
		{
			IPyroSmartBO pyroSmartBO = this.Copy( fileName );
			if ( pyroSmartBO != null )
			{
				string pyroSmartDOToString = string.Empty;
				pyroSmartDOToString = this.XMLSerialize( pyroSmartBO );

				// Uses SetDataObject without the copy flag, so the text may stay on the clipboard
				// only while the application is running.
				Clipboard.SetDataObject( (object)pyroSmartDOToString );

				//Finally close and release the instance of the pyroSmartBO
				pyroSmartBO.Dispose( );
			}
		}

	}
}
