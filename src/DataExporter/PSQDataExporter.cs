/*
 * Reads finished plate runs from an Oracle database and rebuilds each one as an exported run
 * object holding well setups, dispensations, per-timestamp intensities, instrument parameters and
 * run details. Static methods open, test and close one shared connection held in a static field,
 * and every query method runs against it, so OpenDBConnection must succeed before GetAllPlateIDs,
 * GetPlateType or CreateRun. CreateRun drives the export: it loads well rows, resolving the assay
 * type from the plate type, then fills plate setup notes, well setups, dispensations and
 * intensities, and finally reagent, instrument and run information. Each query is built as text
 * and gets the plate id through the bound :plateId parameter.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Collections; 
using System.Windows.Forms;
using System.Text;

using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using DataExporter.Properties;
using SQA_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
using CpG_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis;
using AQ_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
using GT_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0.Analysis;


namespace DataExporter
{
	/// <summary>
	/// The connection, error and multiplex flags are static and so are shared by all instances; an
	/// instance is needed only to call the export methods and to subscribe to PlateExportProgress.
	/// </summary>
	public class PSQDataExporter
	{
		/// <summary>
		/// Receives a percentage that AddIntensities computes by flooring the byte offset times 100
		/// over the timestamp byte count, so the reported values stay below 100.
		/// </summary>
		public delegate void plateProgressDelegate(int percentage);

		public PSQDataExporter()
		{
		}

		/// <summary>
		/// Resets both flags, closes any open connection and opens it again with the given
		/// credentials; only on success does DatabaseConnected become true. An Oracle error shows a
		/// message and sets HasError, with code 1017 reported as a wrong user name or password. Any
		/// other exception only shows its message, so HasError and DatabaseConnected both stay
		/// false.
		/// </summary>
		public static void OpenDBConnection(String server, String user, String password)
		{
			databaseConnectionOpen = false;
			hasError = false;
			CloseDBConnection();

			connection.ConnectionString = ConnectionString(server, user, password);			

			try
			{
				// The wait cursor stays until a catch block or the last line restores the arrow.
				Cursor.Current = Cursors.WaitCursor;
				connection.Open();
				databaseConnectionOpen = true;
			}
			catch(OracleException exc)
			{
				Cursor.Current = Cursors.Arrow;
				if( exc.Code == 1017 )
				{
					MessageBox.Show("Username or Password is invalid. Please check your entry.", messageBoxCaption);					
				}
				else
				{
					MessageBox.Show("Connection failed. Please check your database settings.", messageBoxCaption);
				}
				hasError = true;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, messageBoxCaption); 
			}
			
			Cursor.Current = Cursors.Arrow;					
		}
    
		/// <summary>
		/// Opens the shared connection only to report whether it can be opened. The finally block
		/// then disposes it whatever the outcome, so DatabaseConnected ends false and
		/// OpenDBConnection has to be called before any query.
		/// </summary>
		public static void TestDBConnection(String server, String user, String password)
		{
			CloseDBConnection();
			connection.ConnectionString = ConnectionString(server, user, password);	
			
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				connection.Open();	
				MessageBox.Show("Connection is possible.", messageBoxCaption);
			}
			catch(OracleException exc)
			{
				Cursor.Current = Cursors.Arrow;
				if( exc.Code == 1017 )
				{
					MessageBox.Show("Username or Password is invalid. Please check your entry.", messageBoxCaption);					
				}
				else
				{
					MessageBox.Show("Connection failed. Please check your database settings.", messageBoxCaption);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, messageBoxCaption); 
			}
			finally
			{
				Cursor.Current = Cursors.Arrow;					
				if(connection != null)
				{
					connection.Dispose();
					databaseConnectionOpen = false;
				}
			}
		}


		/// <summary>
		/// Disposes the shared connection only when its state is Open; in any other state both the
		/// connection and the flag are left as they are.
		/// </summary>
		public static void CloseDBConnection()
		{		
			if( connection.State == ConnectionState.Open )
			{
				connection.Dispose();
				databaseConnectionOpen = false;
			}
		}

		/// <summary>
		/// Builds a 96-well run and fills it in a fixed order. GetRunData must run first because it
		/// may replace assayType with the type read from the plate, and AddRunData needs that
		/// resolved type to choose each well's analysis setup. The run is marked Analyzed only
		/// after all data is in, and query errors are not caught here.
		/// </summary>
		public IRunDataExporter CreateRun(string plateId, AssayType assayType)
		{
			RunBODataExporter run;
			run = new RunBODataExporter(PlateFormats.Format_96Wells);
			
			// Called with empty strings; FillRun later sets the instrument name, serial number and
			// IP number on the run from the database.
			run.InsertInstrumentData("", "", "", SystemType.PririRaID);
			
			run.AddChangeLogItem(Resources.ChangelogMessageWhenConverted);

			IRunDataExporter exportRun = run;

			// The exported run records this application's version numbers.
			exportRun.Major = ApplicationInfo.MajorVersion;
			exportRun.Minor = ApplicationInfo.MinorVersion;
			exportRun.Build = ApplicationInfo.BuildVersion;
			exportRun.Revision = ApplicationInfo.RevisionVersion;

			// assayType is passed by ref so that the type resolved from the plate reaches
			// AddRunData below.
			ArrayList runData = GetRunData(plateId, ref assayType); 

			AddPlateSetupData(exportRun, plateId);
			AddRunData(exportRun, runData, assayType);
			// AddRunInformation hands back the same run object after setting its reagent id,
			// instrument setup and run fields.
			exportRun = AddRunInformation(exportRun, plateId);

			exportRun.State = RunState.Analyzed;
			return exportRun;
		}

		/// <summary>
		/// Lists the ids of all plate runs that have an intensity timestamp array, sorted ascending
		/// as strings, so "P10" comes before "P9".
		/// </summary>
		public ArrayList GetAllPlateIDs()
		{
			string query;
			OracleCommand command;
			OracleDataReader reader;
			ArrayList plates;
				
			query = CreatePlateQuery();
			command = new OracleCommand(query, connection);
			reader = command.ExecuteReader();
			plates = new ArrayList();
               
			while (reader.Read()) {
				plates.Add((String) reader["PLATE_ID"]);
			}
			reader.Close();
			plates.Sort();		

			return plates;
		}
    
		/// <summary>
		/// Returns the run type description from the first matching row, or an empty string when
		/// the plate id matches no row; GetRunData uses it to decide the assay type.
		/// </summary>
		public String GetPlateType(String plateId)
		{
			string query;
			OracleCommand command;
			OracleDataReader reader;
			String description = String.Empty;
				
			query = CreatePlateTypeQuery(plateId);
			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader();
               
			if (reader.Read()) {
				description = (String) reader["DESCRIPTION"];
			}
			reader.Close();
                        
			return description;
		}

		/// <summary>
		/// Fetches one well's rows with their analysis results, ordered by result index descending,
		/// and maps them with FillWells. The well number is written into the query text, while the
		/// plate id is bound.
		/// </summary>
		public ArrayList GetSingleWellWithResult(String plateId, int wellNr)
		{
			string query;
			OracleCommand command;
			OracleDataReader reader;
			ArrayList wells;
				
			query = CreateSingleWellWithResultQuery(plateId, wellNr);
			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader();
			wells = FillWells(reader);
			reader.Close();

			return wells;
		}

		/// <summary>
		/// Returns one Well per row of the plate's run data, with multiplex rows dropped by
		/// FillWells. Wells come ordered by well number descending, and a well can appear more than
		/// once when the joins yield several rows for it.
		/// </summary>
		public ArrayList GetRunData(String plateId, ref AssayType assayType)
		{
			string query = String.Empty;
			String plateType;
			OracleCommand command;
			OracleDataReader reader;
			ArrayList wells;

			plateType = GetPlateType(plateId);
			// A run of the SNP folder is a CpG, GT or AQ run as its plate run type says
			// ("CpG Entry", "GT Entry", "AQ Entry"); a run of the SQA folder stays SQA.
			if (assayType != AssayType.SQA)
				assayType = AssayTypeConversion.ConvertToAssayType(plateType.Replace(" Entry", string.Empty));
			
			// SQA runs use a query without the S2A sequence and area indexes, so their wells get
			// an empty S2a; every other type uses the SNP query, which reads them.
			switch (assayType)
			{
				case (AssayType.SQA) : 
					query = CreateSQARunDataQuery(plateId);
					break;

				default:
					query = CreateSNPRunDataQuery(plateId);
					break;

			}

			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader();
			wells = FillWells(reader);
			reader.Close();

			return wells;
		}

		/// <summary>
		/// Binds the :plateId placeholder used by every plate query. A null id is sent as DBNull,
		/// and because NULL never satisfies an SQL equality test, it matches no row.
		/// </summary>
		private static void AddPlateIdParameter(OracleCommand command, String plateId)
		{
			command.Parameters.AddWithValue("plateId", (object) plateId ?? DBNull.Value);
		}

		/// <summary>
		/// Selects the run type, well number, sample note and sample id of every sample on the
		/// plate for FillPlateSetupData.
		/// </summary>
		private string CreatePlateSetupDataQuery(String plateId)
		{
			StringBuilder query = new StringBuilder();
		
			query.Append("SELECT ");
			query.Append("PRT.DESCRIPTION AS DESCRIPTION, ");
			query.Append("SR.WELL	AS WELL, ");
			query.Append("SR.COMMENT_TEXT AS SAMPLE_NOTE, ");
			query.Append("SR.SAMPLE_TEXT AS SAMPLE_ID ");
			query.Append("FROM ");			
			query.Append("PLATE_RUN_TYPE PRT, ");
			query.Append("SAMPLE_RUN SR, ");
			query.Append("DISPENSATION_ORDER D, ");
			query.Append("PYROGRAM P, ");
			query.Append("SEQUENCE DO, ");
			query.Append("PLATE_RUN PR, ");
			query.Append("ENTRY E, ");
			query.Append("SYSTEM_USER U ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND SR.PLATE_RUN_ID = PR.PLATE_RUN_ID ");
			query.Append("AND P.PYROGRAM_ID = SR.PYROGRAM_ID ");
			query.Append("AND P.DISPENSATION_ORDER_ID = D.DISPENSATION_ORDER_ID ");
			query.Append("AND D.SEQUENCE_ID = DO.SEQUENCE_ID ");
			query.Append("AND SR.ENTRY_ID = E.ENTRY_ID ");
			query.Append("AND E.CREATED_BY = U.SYSTEM_USER_ID ");
			query.Append("AND E.PLATE_RUN_TYPE_ID = PRT.PLATE_RUN_TYPE_ID ");
			query.Append("ORDER BY WELL DESC ");
			
			return query.ToString();
		}

		
		/// <summary>
		/// Walks each row column by column and stores the sample note and sample id against the
		/// well read earlier in that row. well is reset to -1 for every row, so a null WELL, or a
		/// column order that put the notes before WELL, would store them against -1.
		/// </summary>
		private static IRunDataExporter FillPlateSetupData(OracleDataReader reader, IRunDataExporter run)
		{
			while(reader.Read())
			{
				int well = -1;
				for( int i = 0; i < reader.FieldCount; i++ )
				{
					string name = reader.GetName(i);
               
					switch( name )
					{
						case "WELL":
							well = (reader["WELL"] == DBNull.Value) ? -1 : Convert.ToInt32(reader["WELL"]);
							break;
						case "SAMPLE_NOTE":
							string note = (reader["SAMPLE_NOTE"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["SAMPLE_NOTE"]); 		
							
							// Read sample note
							run.SetWellInfoNote(note, well);
							break;
						case "SAMPLE_ID":
							string sampleNote = (reader["SAMPLE_ID"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["SAMPLE_ID"]); 		
							
							run.SetWellInfoSampleNote(sampleNote, well);
							break;
							

						default:
							break;					
					}	
				}
			}
			return run;	
		}
    
		/// <summary>
		/// Runs three queries one after another on the shared connection: reagent id, instrument
		/// parameters, then run information. Each helper reads all its rows and closes its reader
		/// before the next command runs.
		/// </summary>
		private IRunDataExporter AddRunInformation(IRunDataExporter run, String plateId)
		{
			string query;
			OracleCommand command;
			OracleDataReader reader;
			IRunDataExporter fillRun;

			query = CreateReagentIdQuery(plateId);
			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader();
			AddReagentId(reader, run);
			reader.Close();
               
			query = CreateInstrumentParametersQuery(plateId);
			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader();
			AddInstrumentParameters(reader, run);
			reader.Close();

			query = GetRunInformation(plateId);		
			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader();

			fillRun = FillRun(reader, run);
			reader.Close();
        
			return fillRun;
		}

		/// <summary>
		/// Returns one row per method parameter of the plate's instrument method.
		/// AddInstrumentParameters reads these columns by position: 1 is MP.ID, matched against
		/// names such as "Cycle time"; 2 is the value text; 3 is the ES flag; 4 is the method name;
		/// 5 is the creator id.
		/// </summary>
		private string CreateInstrumentParametersQuery(String plateId)
		{
			StringBuilder query = new StringBuilder();
			query.Append("SELECT DISTINCT ");
			query.Append("PR.ID, ");
			query.Append("MP.ID, ");
			query.Append("MPV.VALUE, ");
			query.Append("IM.ES_FLAG, ");
			query.Append("IM.NAME, ");
			query.Append("SU.ID AS CREATED_BY ");
			query.Append("FROM ");
			query.Append("PLATE_RUN PR, ");
			query.Append("METHOD_PARAM MP, ");
			query.Append("METHOD_PARAM_VALUE MPV, ");
			query.Append("INSTRUMENT_METHOD IM, ");
			query.Append("SYSTEM_USER SU ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND PR.INSTRUMENT_METHOD_ID = MPV.INSTRUMENT_METHOD_ID ");
			query.Append("AND MPV.METHOD_PARAM_ID = MP.METHOD_PARAM_ID ");
			query.Append("AND PR.INSTRUMENT_METHOD_ID = IM.INSTRUMENT_METHOD_ID ");
			query.Append("AND SU.SYSTEM_USER_ID = IM.CREATED_BY ");

			return query.ToString();
		}


		/// <summary>
		/// Builds a fresh instrument setup over its own data layer object. Each recognised
		/// parameter name from column 1 writes its column 2 text into that setup, converted to
		/// decimal or int, and unrecognised names are ignored. A value that does not parse throws,
		/// and the exception ends the export.
		/// </summary>
		private static IRunDataExporter AddInstrumentParameters(OracleDataReader reader, IRunDataExporter run)
		{
			PyroSmartFADataExporter dataLayer = new PyroSmartFADataExporter();
			InstrumentSetupBO instrumentSetup =  new InstrumentSetupBO(dataLayer);
			instrumentSetup.ClearAllValuesAndSetTypeToID();	
			// false means the method-level columns have not yet been copied; only the first row
			// supplies them.
			bool firstTime = false;

			while(reader.Read())
			{
				switch(reader.GetString(1))
				{													
					case "Block temperature" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.BlockTemperature = Convert.ToDecimal(reader.GetString(2));
						break;
					case "Block temperature diff" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.BlockTemperatureDiff = Convert.ToDecimal(reader.GetString(2));
						break;
					case "Cycle time" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.CycleTime = Convert.ToInt32(reader.GetString(2));
						break;
					case "Enzyme mix pulse time" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.EnzymemixPulseTime = Convert.ToDecimal(reader.GetString(2));
						break;
					case "Mixer speed" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.MixerSpeed = Convert.ToDecimal(reader.GetString(2));
						break;
					case "Mixer speed diff" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.MixerSpeedDiff	= Convert.ToDecimal(reader.GetString(2));
						break;
					case "Nucleotide pressure" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.NucleotidePressure = Convert.ToInt32(reader.GetString(2));
						break;
					case "Nucleotide pressure diff" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.NucleotidePressureDiff = Convert.ToInt32(reader.GetString(2));
						break;
					case "Nucleotide prime time" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(reader.GetString(2));		
						break;
					case "Nucleotide priming pressure" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingPressure	= Convert.ToInt32(reader.GetString(2));
						break;
					case "Nucleotide priming pressure diff" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingPressureDiff = Convert.ToInt32(reader.GetString(2));		
						break;
					case "Nucleotide pulse time" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.NucleotidePulseTime = Convert.ToDecimal(reader.GetString(2));
						break;
					case "Reagent pressure" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.ReagentPressure = Convert.ToInt32(reader.GetString(2));
						break;
					case "Reagent pressure diff" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.ReagentPressureDiff = Convert.ToInt32(reader.GetString(2));
						break;
					case "Reagent prime time" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reader.GetString(2));		
						break;
					case "Reagent priming pressure" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingPressure	= Convert.ToInt32(reader.GetString(2));
						break;
					case "Reagent priming pressure diff" :
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingPressureDiff = Convert.ToInt32(reader.GetString(2));		
						break;
					case "Reagent pulse time" : 
						dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.SubstratePulseTime = Convert.ToDecimal(reader.GetString(2));
						break;
					default :
						break;

				}

				if( firstTime == false ) 
				{
					String esFlag = reader.GetString(3);
					// Only the exact text "T" sets the flag; anything else, including "t", gives
					// false.
					dataLayer.PyroSmartDO.InstrumentSetup.PririRaIDInstrumentParameters.ESFlag = (esFlag.Equals("T"))? true : false;
					dataLayer.PyroSmartDO.InstrumentSetup.Name = reader.GetString(4);
					dataLayer.PyroSmartDO.InstrumentSetup.CreatedBy = reader.GetString(5);
					firstTime = true;
				}
			}
			reader.Close();
						
			// The setup is attached only after every row has been read, so it carries all the
			// parameter values.
			run.SetInstrumentSetup(instrumentSetup);

			return run;
		}
        
		/// <summary>
		/// Selects the run kit id linked to the plate run; DISTINCT removes repeated rows from the
		/// join.
		/// </summary>
		private string CreateReagentIdQuery(String plateId)
		{
			StringBuilder query = new StringBuilder();
			query.Append("SELECT DISTINCT ");
			query.Append("PR.ID, ");
			query.Append("RK.ID AS REAGENT_ID ");
			query.Append("FROM ");
			query.Append("PLATE_RUN PR, ");
			query.Append("RUN_KIT RK ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND PR.RUN_KIT_ID = RK.RUN_KIT_ID ");
			
			return query.ToString();
		}

		/// <summary>
		/// Sets ReagentID from every row, so the last row wins. With no rows, ReagentID keeps
		/// whatever value the run already held.
		/// </summary>
		private static IRunDataExporter AddReagentId(OracleDataReader reader, IRunDataExporter run)
		{
			while(reader.Read())
			{
				for( int i = 0; i < reader.FieldCount; i++ )
				{
					string name = reader.GetName(i);
               
					switch( name )
					{
						case "REAGENT_ID":
							run.ReagentID =( reader["REAGENT_ID"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["REAGENT_ID"]);
							break;
						default:
							break;					
					}	
				}
			}

			reader.Close();

			return run;
		}
    
        
		/// <summary>
		/// Returns only the query text. The query keeps a plate run only when STATUS_TEMP equals 4
		/// and intensity timestamps exist, so a listed plate in another status yields no row and
		/// FillRun leaves the run fields unset.
		/// </summary>
		private string GetRunInformation(String plateId)
		{
			StringBuilder query = new StringBuilder();
			query.Append("SELECT DISTINCT ");
			query.Append("PR.ID, ");
			query.Append("U.ID AS CREATED_BY, ");
			query.Append("PR.CREATED_TIME, ");
			query.Append("PR.START_TIME, ");
			query.Append("PR.STOP_TIME, ");
			query.Append("I.URL, ");
			query.Append("I.NAME AS INSTRUMENT_NAME, ");
			query.Append("I.ID AS SERIAL_NUMBER, ");
			query.Append("PR.COMMENT_TEXT AS RUN_INFO, ");
			query.Append("PR.BARCODE, ");
			query.Append("P.ID AS PLATE_ID ");
			query.Append("FROM ");
			query.Append("PLATE_RUN PR, ");
			query.Append("SYSTEM_USER U, ");
			query.Append("INSTRUMENT I, ");
			query.Append("PLATE P ");
			query.Append("WHERE ");
			query.Append("PR.CREATOR = U.SYSTEM_USER_ID ");
			query.Append("AND STATUS_TEMP = 4 ");
			query.Append("AND PR.INSTRUMENT_ID = I.INSTRUMENT_ID ");
			query.Append("AND PR.ID = :plateId ");
			query.Append("AND INTENSITY_TIMESTAMP_ARRAY IS NOT NULL ");
			query.Append("AND PR.PLATE_ID = P.PLATE_ID ");
			
			return query.ToString();
		}


		/// <summary>
		/// Copies columns to run properties by their aliases. A null date becomes the zero-tick
		/// DateTime and null text becomes empty. With several rows every field is overwritten, so
		/// the last row wins.
		/// </summary>
		private static IRunDataExporter FillRun(OracleDataReader reader, IRunDataExporter run)
		{
			while(reader.Read())
			{
				for( int i = 0; i < reader.FieldCount; i++ )
				{
					string fieldName = reader.GetName(i);
               
					switch( fieldName )
					{
						case "CREATED_TIME":
							run.CreatedDate = (reader["CREATED_TIME"] == DBNull.Value) ? new DateTime(0): Convert.ToDateTime(reader["CREATED_TIME"]);
							break;
						// PR.ID arrives as the column ID and becomes the run name.
						case "ID":
							run.Name = (reader["ID"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["ID"]);
							break;
						case "CREATED_BY":
							run.CreatedBy =( reader["CREATED_BY"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["CREATED_BY"]);
							break;
						case "URL":
							run.IPNumber  = (reader["URL"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["URL"]);
							break;
						case "INSTRUMENT_NAME":
							run.InstrumentName = (reader["INSTRUMENT_NAME"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["INSTRUMENT_NAME"]);
							break;
						case "SERIAL_NUMBER":
							run.SerialNumber = (reader["SERIAL_NUMBER"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["SERIAL_NUMBER"]);
							break;
						case "START_TIME":
							run.StartDate = (reader["START_TIME"] == DBNull.Value) ? new DateTime(0) : Convert.ToDateTime(reader["START_TIME"]);
							break;
						case "STOP_TIME":
							run.EndDate = (reader["STOP_TIME"] == DBNull.Value) ? new DateTime(0) : Convert.ToDateTime(reader["STOP_TIME"]);
							break;
						case "RUN_INFO" :
							string runInfo = (reader["RUN_INFO"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["RUN_INFO"]);
							// The remark, formatted with the product version and the current time,
							// always goes first. Existing run text follows it after a newline and
							// two spaces, and an empty run text gets the remark alone.
							if (runInfo.Equals(string.Empty))
							{
								runInfo = runInfo.Insert(0,string.Format(Resources.RunNoteRemark, Application.ProductVersion, DateTime.Now));
							}
							else 
							{
								runInfo = runInfo.Insert(0,string.Format(Resources.RunNoteRemark, Application.ProductVersion, DateTime.Now) + "\n  ");
							}
							// Read run info
							run.RunInfo = runInfo;
							break;
						case "BARCODE" : 
							run.Barcode = (reader["BARCODE"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["BARCODE"]);
							break;
						case "PLATE_ID" : 
							run.PlateID = (reader["PLATE_ID"] == DBNull.Value) ? string.Empty : Convert.ToString(reader["PLATE_ID"]);
							break;
						default:
							break;					
					}	
				}
			}

			reader.Close();
               
			return run;
		}


		/// <summary>
		/// Turns each row into a Well, reading only the columns present by name, so one method
		/// serves queries with different column sets. Binary columns that are not byte arrays, such
		/// as nulls, become empty arrays, and null numbers become -1. Rows described as "SNP
		/// Multiplex Entry" are dropped and only set the static MultiplexEntries flag, which
		/// nothing here clears.
		/// </summary>
		private static ArrayList FillWells(OracleDataReader reader)
		{
			ArrayList wells;
			Well well;
           
			wells = new ArrayList();

			while(reader.Read())
			{
				string description;
				if (reader["DESCRIPTION"] == DBNull.Value)
					description = string.Empty;
				else
					description = ((string)reader["DESCRIPTION"]);

				// Checking out of we are running SNP Multiplex. Skipping read of data for multiplex entries for the time being. 
				if (description != "SNP Multiplex Entry") {
                    
					well = new Well();
					int hightIndex = -1;
					int lowIndex = -1;
					string sequance = string.Empty;
					for(int i = 0; i < reader.FieldCount; i++ )
					{
						String name = reader.GetName(i);					
                    		
						switch( name )
						{
							case "INTENSITIES":
								well.Intensities = ((reader["INTENSITIES"] is byte[]) ? (byte[]) reader["INTENSITIES"] : new byte[0]);
								break;
							case "DISPMOMENTS":
                                
								well.DispMoments = ((reader["DISPMOMENTS"] is byte[]) ? (byte[]) reader["DISPMOMENTS"] : new byte[0]);
								break;
							case "TIMESTAMPS":
								well.Timestamps = ((reader["TIMESTAMPS"] is byte[]) ? (byte[]) reader["TIMESTAMPS"] : new byte[0]);
								break;
							case "WELL":
								well.Id = (reader["WELL"] == DBNull.Value) ? -1 : Convert.ToInt32(reader["WELL"]);
								break;
							case "ASSAYSETUPDISPORDER":
								well.AssaySetupDispOrder = (reader["ASSAYSETUPDISPORDER"] == DBNull.Value) ? string.Empty : (string) reader["ASSAYSETUPDISPORDER"];
								break;
							case "PYROGRAMDISPORDER" : 
								well.PyrogramDispOrder = (reader["PYROGRAMDISPORDER"] == DBNull.Value) ? string.Empty : (string) reader["PYROGRAMDISPORDER"];
								break;
							case "CREATED_BY":
								well.CreatedBy = (reader["CREATED_BY"] == DBNull.Value) ? string.Empty : (string) reader["CREATED_BY"];
								break;
							case "ENTRY_ID":
								well.EntryId = (reader["ENTRY_ID"] == DBNull.Value) ? string.Empty : (string) reader["ENTRY_ID"];
								break;
							case "ENTRY_COMMENT":
								well.EntryComment = (reader["ENTRY_COMMENT"] == DBNull.Value) ? string.Empty : (string) reader["ENTRY_COMMENT"];
								break;
							case "S2A":
								sequance = (reader["S2A"] == DBNull.Value) ? string.Empty : (string) reader["S2A"];
								break;
							case "HIGH_INDEX":
								hightIndex = (reader["HIGH_INDEX"] == DBNull.Value) ? -1 : Convert.ToInt32(reader["HIGH_INDEX"]);
								break;
							case "LOW_INDEX":
								lowIndex = (reader["LOW_INDEX"] == DBNull.Value) ? -1 : Convert.ToInt32(reader["LOW_INDEX"]);
								break;
							case "OUT_XML":
								well.Result = (reader["OUT_XML"] == DBNull.Value) ? string.Empty : (string) reader["OUT_XML"];
								break;
						}
					}
					// S2a is the part of the S2A sequence from LOW_INDEX to HIGH_INDEX inclusive.
					// A positive low index is treated as one-based and both indexes are shifted
					// down; a low of 0 is used as zero-based. Example: "ACGTACGT" with low 3 and
					// high 5 becomes 2 and 4, length 3, giving "GTA"; low 0 and high 2 gives
					// "ACG". If any part is missing, S2a stays empty.
					string usedSequence = string.Empty;
					if (string.IsNullOrEmpty(sequance) == false && lowIndex > -1 && hightIndex > -1 )
					{
						if(lowIndex > 0)
						{
							lowIndex = lowIndex - 1;
							hightIndex = hightIndex - 1;
						}
						int length = hightIndex - lowIndex + 1;
						usedSequence = sequance.Substring(lowIndex, length);
					}
					well.S2a = usedSequence;

					wells.Add(well);
				} else {
					multiplexEntries = true;
				}
			}

			return wells;

		}

		/// <summary>
		/// Raises PlateExportProgress only when a handler is attached.
		/// </summary>
		private void SendProgress(int percentage)
		{
			if (PlateExportProgress != null)
			{
				PlateExportProgress(percentage);
			}
		}

		/// <summary>
		/// Raised from AddIntensities while CreateRun runs, on the caller's thread.
		/// </summary>
		public event DataExporter.PSQDataExporter.plateProgressDelegate PlateExportProgress;

		/// <summary>
		/// Runs the plate setup query and passes each row's notes to the run. FillPlateSetupData
		/// returns the same object it was given, so the reassignment changes nothing.
		/// </summary>
		private void AddPlateSetupData(IRunDataExporter run, String plateId)
		{
			string query;
			OracleCommand command;
			OracleDataReader reader;
			
			query = CreatePlateSetupDataQuery(plateId);
			command = new OracleCommand(query, connection);
			AddPlateIdParameter(command, plateId);
			reader = command.ExecuteReader(); 
			run = FillPlateSetupData(reader, run);
			reader.Close(); 
		}



		/// <summary>
		/// AddWellSetups must run first, because it returns the table of one Well per well id that
		/// AddIntensities reads intensities from.
		/// </summary>
		private void AddRunData(IRunDataExporter run, ArrayList wells, AssayType assayType)
		{
			System.Collections.Hashtable wellAnalysisData = AddWellSetups(run, wells, assayType);
			AddDispensationOrders(run, wells);
			AddIntensities(run, wells, wellAnalysisData);
		}

		/// <summary>
		/// Emits one list of 96 intensities per timestamp. Timestamps are 4-byte integers taken
		/// from the first well row, which has the highest well number because rows arrive in
		/// descending order. Each well's intensities are 4-byte floats read at the same byte
		/// offset. Example: a 2000-byte timestamp array gives 500 timestamps and percentSteps 0.05,
		/// and progress is sent at offsets 0, 500, 1000 and 1500 as 0, 25, 50 and 75 percent.
		/// </summary>
		private void AddIntensities(IRunDataExporter run, ArrayList wells, Hashtable wellAnalisData)
		{
			if(wellAnalisData.Count>0)
			{
				Well aWell = (Well) wells[0];
				int timestamps =aWell.Timestamps.Length;
				ArrayList timestampData;
				int timestampNumber = 0;
				long timestamp;
				float intensity;
				double percentSteps = 100 / ((double)timestamps);
				for(int i = 0; i < timestamps; i = i + 4)
				{
					timestamp = BitConverter.ToInt32(aWell.Timestamps, i);
					timestampData = new ArrayList();
					for(int j = 0; j < 96; j++)
					{
						// The table is keyed by boxed int well ids, so looking up j finds the well
						// whose Id equals j. Wells 0 to 95 missing from the table give NaN, and
						// wells numbered outside that range are never read.
						if(wellAnalisData[j]!=null)
							intensity = BitConverter.ToSingle(((Well)wellAnalisData[j]).Intensities, i);
						else
							intensity = float.NaN;
                
						timestampData.Add(intensity);
					}
					run.AddIntensities(timestampData, timestamp);

					if(i%500==0)
					{
						SendProgress((int)Math.Floor(i * percentSteps));
					}

					timestampNumber++;
				}
			}
		}

		/// <summary>
		/// Adds one dispensation per 4-byte integer in DispMoments, pairing the n-th moment with
		/// the n-th character of that well's pyrogram dispensation order. The order string
		/// therefore needs a character for every moment.
		/// </summary>
		private static void AddDispensationOrders(IRunDataExporter run, ArrayList wells)
		{
			Hashtable addedWells = new Hashtable();
			foreach( Well well in wells )
			{
				// Only the first row seen for a well id adds dispensations, as in AddWellSetups.
				if (addedWells[well.Id] != null)
					continue;
				addedWells[well.Id] = well;
				int step = 0;
				if( well.DispMoments != null ) 
				{
					for (int i = 0; i < well.DispMoments.Length; i = i + 4)
					{
						long timestamp = BitConverter.ToInt32(well.DispMoments, i);
						run.AddDispensation(well.PyrogramDispOrder[step], timestamp, well.Id);
						step++;
					}
				}		
			}
		}


		/// <summary>
		/// Keeps the first Well seen for each well id and creates its setup; later rows with the
		/// same id are ignored. Returns those wells keyed by id for AddIntensities.
		/// </summary>
		private static Hashtable AddWellSetups(IRunDataExporter run, ArrayList wells, AssayType assayType)
		{
			Hashtable wellAnalysisData = new Hashtable();
			foreach(Well well in wells)
			{
				if (wellAnalysisData[well.Id] == null) 
				{
					wellAnalysisData[well.Id]= well;
					AddSingleWellSetup(run, well, assayType);
				}
			}
			return wellAnalysisData;
		}


		/// <summary>
		/// Builds a well setup from the row's entry data and an analysis setup chosen by assay
		/// type. CpG, genotyping and AQ setups start from the S2a sequence, or an empty one when it
		/// is null, and take the assay setup dispensation order unchanged. SQA starts from the
		/// dispensation order and stores the order returned by DispOrder.ConvertDispOrder on both
		/// the analysis setup and the well setup. Any other assay type leaves the analysis setup
		/// null.
		/// </summary>
		private static void AddSingleWellSetup(IRunDataExporter run, Well well, AssayType assayType)
		{
			PyroSmartBOFactory.Instance();
			WellSetupBO wellSetup = new WellSetupBO();
			wellSetup.CreatedBy = well.CreatedBy;
			wellSetup.Name = well.EntryId;
			wellSetup.Note = well.EntryComment;
			IWellAnalysisSetup wellAnalysisSetup = null;
			
			int sequenceNumber = 0;
			string dispOrder = String.Empty;
			string assaySetupDispOrder = String.Empty;
			
			switch (assayType)
			{
				case AssayType.CpG:	
				{
					if( well.S2a != null )
					{
						wellAnalysisSetup = CpG_1_0.NewSetup(well.S2a);
					}
					else 
					{
						wellAnalysisSetup = CpG_1_0.NewSetup(string.Empty);
					}
					assaySetupDispOrder = well.AssaySetupDispOrder;
					((ICpGWellAnalysisSetup)wellAnalysisSetup).SetDispOrder(assaySetupDispOrder);
					break;
				}				
				case AssayType.Genotyping:
				{	
					if( well.S2a != null )
					{
						wellAnalysisSetup = GT_1_0.NewSetup(well.S2a);
					}

					else 
					{
						wellAnalysisSetup = GT_1_0.NewSetup(string.Empty);
					}
					assaySetupDispOrder = well.AssaySetupDispOrder;
					((IGTWellAnalysisSetup)wellAnalysisSetup).SetDispOrder(assaySetupDispOrder);
					break;
				}
				case AssayType.AQ:
				{
					if(well.S2a != null)
					{
						wellAnalysisSetup = AQ_1_0.NewSetup(well.S2a);
					}
					else 
					{
						wellAnalysisSetup = AQ_1_0.NewSetup(string.Empty);
					}
					assaySetupDispOrder = well.AssaySetupDispOrder;
					((IAQWellAnalysisSetup)wellAnalysisSetup).SetDispOrder(assaySetupDispOrder);
					break;
				}
				case AssayType.SQA:
				{
					wellAnalysisSetup = SQA_1_0.NewSetup(well.AssaySetupDispOrder);
					if (wellAnalysisSetup is SQAWellAnalysisSetup)
						(wellAnalysisSetup as SQAWellAnalysisSetup).SetShortDispOrder(well.AssaySetupDispOrder);
					dispOrder = DispOrder.ConvertDispOrder(well.AssaySetupDispOrder, out sequenceNumber);
					assaySetupDispOrder = dispOrder;
					((ISQAWellAnalysisSetup)wellAnalysisSetup).SetDispOrder(dispOrder);

					break;
				}
			}
			wellSetup.DispensationOrder = assaySetupDispOrder;
			wellSetup.AddOrReplaceWellAnalysisSetup(wellAnalysisSetup);
			run.SetWellSetup(wellSetup, well.Id);
		}

		/// <summary>
		/// Builds an Oracle connection string by plain concatenation; for example, user "u",
		/// password "p" and source "db" give "User Id=u;Password=p;Data Source=db".
		/// </summary>
		private static string ConnectionString(String SID, String userId, String password)
		{
			return "User Id=" + userId + ";Password=" + password + ";Data Source=" + SID;
		}


		/// <summary>
		/// Only plate runs with intensity timestamps are listed, and no plate id parameter is
		/// bound.
		/// </summary>
		private static string CreatePlateQuery()
		{
			StringBuilder query = new StringBuilder();
		
			query.Append("SELECT ");
			query.Append("PR.ID AS PLATE_ID ");
			query.Append("FROM ");
			query.Append("PLATE_RUN PR ");
			query.Append("WHERE ");
			query.Append("INTENSITY_TIMESTAMP_ARRAY IS NOT NULL");

			return query.ToString();
		}
	

		/// <summary>
		/// Joins the plate run to its run type to get the type description.
		/// </summary>
		private static string CreatePlateTypeQuery(String plateId)
		{
			StringBuilder query = new StringBuilder();
		
			query.Append("SELECT ");
			query.Append("PRT.DESCRIPTION AS DESCRIPTION ");
			query.Append("FROM ");			
			query.Append("PLATE_RUN_TYPE PRT, ");
			query.Append("PLATE_RUN PR ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND PR.PLATE_RUN_TYPE_ID  = PRT.PLATE_RUN_TYPE_ID ");
			
			return query.ToString();		
		}
	
	
		/// <summary>
		/// Selects the SQA well rows. D, reached through the entry, gives the assay setup
		/// dispensation order, and D2, reached through the pyrogram, gives the order actually
		/// dispensed. The column aliases must match the names FillWells switches on.
		/// </summary>
		private static string CreateSQARunDataQuery(String plateId) 
		{
			StringBuilder query = new StringBuilder();

			query.Append("SELECT ");
			query.Append("PRT.DESCRIPTION AS DESCRIPTION, ");
			query.Append("SR.WELL	AS WELL, ");
			query.Append("DO.SEQ AS ASSAYSETUPDISPORDER, ");
			query.Append("DO2.SEQ AS PYROGRAMDISPORDER, ");
			query.Append("PR.INTENSITY_TIMESTAMP_ARRAY AS TIMESTAMPS, ");
			query.Append("P.INTENSITY_ARRAY AS INTENSITIES, ");
			query.Append("P.DISPENSATION_MOMENTS AS DISPMOMENTS, ");
			query.Append("E.ID AS ENTRY_ID, ");
			query.Append("E.CREATED_DATE AS ENTRY_DATE, ");
			query.Append("E.COMMENT_TEXT AS ENTRY_COMMENT, ");
			query.Append("U.ID AS CREATED_BY, ");
			query.Append("SR.COMMENT_TEXT AS SAMPLE_NOTE, ");
			query.Append("SR.SAMPLE_TEXT AS SAMPLE_ID ");
			query.Append("FROM ");			
			query.Append("PLATE_RUN_TYPE PRT, ");
			query.Append("SAMPLE_RUN SR, ");
			query.Append("DISPENSATION_ORDER D,");
			query.Append("DISPENSATION_ORDER D2,");
			query.Append("PYROGRAM P, ");
			query.Append("SEQUENCE DO, ");
			query.Append("SEQUENCE DO2, ");
			query.Append("PLATE_RUN PR, ");
			query.Append("ENTRY E, ");
			query.Append("SYSTEM_USER U ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND SR.PLATE_RUN_ID = PR.PLATE_RUN_ID ");
			query.Append("AND P.PYROGRAM_ID = SR.PYROGRAM_ID ");
			query.Append("AND P.DISPENSATION_ORDER_ID = D2.DISPENSATION_ORDER_ID ");
			query.Append("AND E.DISPENSATION_ORDER_ID = D.DISPENSATION_ORDER_ID ");
			query.Append("AND D.SEQUENCE_ID = DO.SEQUENCE_ID ");
			query.Append("AND D2.SEQUENCE_ID = DO2.SEQUENCE_ID ");
			query.Append("AND SR.ENTRY_ID = E.ENTRY_ID ");
			query.Append("AND E.CREATED_BY = U.SYSTEM_USER_ID ");
			query.Append("AND E.PLATE_RUN_TYPE_ID = PRT.PLATE_RUN_TYPE_ID ");
			query.Append("ORDER BY WELL DESC ");

			return query.ToString();
		}


		/// <summary>
		/// Selects the SNP well rows with the template sequence S2 and its area of interest bounds,
		/// which FillWells uses to cut S2a. The inner joins drop the wells of any entry without an
		/// ENTRY_S2A row, and an entry with several such rows gives the same well more than once.
		/// </summary>
		private static string CreateSNPRunDataQuery(String plateId)
		{
			StringBuilder query = new StringBuilder();

			query.Append("SELECT ");
			query.Append("PRT.DESCRIPTION AS DESCRIPTION, ");
			query.Append("SR.WELL AS WELL, ");
			query.Append("E.ID AS ENTRY_ID, ");
			query.Append("E.CREATED_DATE AS ENTRY_DATE, ");
			query.Append("E.COMMENT_TEXT AS ENTRY_COMMENT, ");
			query.Append("U.ID AS CREATED_BY, ");
			query.Append("P.INTENSITY_ARRAY AS INTENSITIES, ");
			query.Append("PR.INTENSITY_TIMESTAMP_ARRAY AS TIMESTAMPS, ");
			query.Append("P.DISPENSATION_MOMENTS AS DISPMOMENTS, ");
			query.Append("S1.SEQ AS PYROGRAMDISPORDER, ");
			query.Append("S2.SEQ AS S2A, ");
			query.Append("S3.SEQ As ASSAYSETUPDISPORDER, ");
			query.Append("AI.HIGH_INDEX, ");
			query.Append("AI.LOW_INDEX, ");
			query.Append("SR.COMMENT_TEXT AS SAMPLE_NOTE, ");
			query.Append("SR.SAMPLE_TEXT AS SAMPLE_ID ");
			query.Append("FROM ");		
			query.Append("PLATE_RUN_TYPE PRT, ");
			query.Append("SAMPLE_RUN SR, ");
			query.Append("PLATE_RUN PR, ");			
			query.Append("PYROGRAM P, ");
			query.Append("SEQUENCE S1, ");			
			query.Append("SEQUENCE S2, ");
			query.Append("SEQUENCE S3, ");			
			query.Append("DISPENSATION_ORDER D, ");
			query.Append("DISPENSATION_ORDER D2, ");
			query.Append("ENTRY_S2A S2A , ");
			query.Append("AREA_OF_INTEREST AI, ");
			query.Append("TEMPLATE T, ");
			query.Append("ENTRY E, ");
			query.Append("SYSTEM_USER U ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND SR.PLATE_RUN_ID = PR.PLATE_RUN_ID ");
			query.Append("AND P.PYROGRAM_ID = SR.PYROGRAM_ID ");
			query.Append("AND P.DISPENSATION_ORDER_ID = D.DISPENSATION_ORDER_ID ");
			query.Append("AND D.SEQUENCE_ID = S1.SEQUENCE_ID ");
			query.Append("AND SR.ENTRY_ID = S2A.ENTRY_ID ");
			query.Append("AND E.DISPENSATION_ORDER_ID = D2.DISPENSATION_ORDER_ID ");
			query.Append("AND D2.SEQUENCE_ID = S3.SEQUENCE_ID ");
			query.Append("AND S2A.AREA_OF_INTEREST_ID = AI.AREA_OF_INTEREST_ID ");
			query.Append("AND AI.PYRO_ITEM_ID = T.TEMPLATE_ID ");
			query.Append("AND T.SEQUENCE_ID = S2.SEQUENCE_ID ");
			query.Append("AND SR.ENTRY_ID = E.ENTRY_ID ");
			query.Append("AND E.CREATED_BY = U.SYSTEM_USER_ID ");
			query.Append("AND E.PLATE_RUN_TYPE_ID = PRT.PLATE_RUN_TYPE_ID ");
			query.Append("ORDER BY WELL DESC ");

			return query.ToString();
		}
	

		/// <summary>
		/// Selects one well's rows with their analysis XML; the well number enters the text through
		/// ToString, so well 12 adds "AND SR.WELL = 12".
		/// </summary>
		private static string CreateSingleWellWithResultQuery(String plate_id, int well)
		{
			StringBuilder query = new StringBuilder();


			query.Append("SELECT ");
			query.Append("RAWTOHEX(SR.SAMPLE_RUN_ID) AS SAMPLE_RUN_ID, ");			
			query.Append("S1.SEQ AS DISPORDER, ");
			query.Append("PR.INTENSITY_TIMESTAMP_ARRAY AS TIMESTAMPS, ");
			query.Append("P.INTENSITY_ARRAY AS INTENSITIES, ");
			query.Append("A.OUT_XML AS OUT_XML, ");
			query.Append("P.DISPENSATION_MOMENTS AS DISPMOMENTS, ");
			query.Append("S2.SEQ AS S2A ");
			query.Append("FROM ");
			query.Append("SAMPLE_RUN SR, ");
			query.Append("PLATE_RUN PR, ");
			query.Append("PYROGRAM P, ");
			query.Append("SEQUENCE S1, ");
			query.Append("ANALYSIS_RESULT A , ");
			query.Append("DISPENSATION_ORDER D, ");
			query.Append("SEQUENCE S2, ");
			query.Append("ENTRY_S2A S2A , ");
			query.Append("AREA_OF_INTEREST AI, ");
			query.Append("TEMPLATE T ");
			query.Append("WHERE ");
			query.Append("PR.ID = :plateId ");
			query.Append("AND SR.WELL = " + well.ToString() + " ");
			query.Append("AND SR.PLATE_RUN_ID = PR.PLATE_RUN_ID ");
			query.Append("AND P.PYROGRAM_ID =SR.PYROGRAM_ID ");
			query.Append("AND P.DISPENSATION_ORDER_ID = D.DISPENSATION_ORDER_ID ");
			query.Append("AND SR.SAMPLE_RUN_ID = A.SAMPLE_RUN_ID ");
			query.Append("AND D.SEQUENCE_ID = S1.SEQUENCE_ID ");
			query.Append("AND SR.ENTRY_ID = S2A.ENTRY_ID ");
			query.Append("AND S2A.AREA_OF_INTEREST_ID = AI.AREA_OF_INTEREST_ID ");
			query.Append("AND AI.PYRO_ITEM_ID = T.TEMPLATE_ID ");
			query.Append("AND T.SEQUENCE_ID = S2.SEQUENCE_ID ");
			query.Append("ORDER BY A.IDX DESC");


			return query.ToString();
		}
        
		/// <summary>
		/// FillWells sets this to true when it skips multiplex rows; the setter lets a caller clear
		/// it between exports.
		/// </summary>
		public static bool MultiplexEntries
		{
			get { return multiplexEntries; }
			set { multiplexEntries = value; }
		}

		/// <summary>
		/// True only after OpenDBConnection succeeds; OpenDBConnection resets it at its start,
		/// TestDBConnection sets it false, and CloseDBConnection sets it false when the connection
		/// is open.
		/// </summary>
		public static bool DatabaseConnected
		{
			get { return databaseConnectionOpen; }
		}

		/// <summary>
		/// Only OpenDBConnection sets this, and only for Oracle errors.
		/// </summary>
		public static bool HasError
		{
			get { return hasError; }
		}

		/// <summary>
		/// Replacing the connection changes it for every instance, because the field is static.
		/// </summary>
		public static OracleConnection DBConnection
		{
			get{ return connection; }
			set{ connection = value; }
		}

		/// <summary>
		/// One connection object for the whole process; Open and Test reuse it by resetting its
		/// connection string.
		/// </summary>
		private static OracleConnection connection = new OracleConnection();
		private static bool databaseConnectionOpen = false;
		private static bool hasError = false;
		private static string messageBoxCaption = "PririRa Data Converter";
		/// <summary>
		/// Once set, it stays true until it is assigned through MultiplexEntries.
		/// </summary>
		private static bool multiplexEntries = false; 
	}
}
