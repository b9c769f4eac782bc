/*
 * Wraps one run record, held by the file accessor FA, as a run object. It covers the plate layout,
 * well and instrument setups, per-well notes, environment data, events, measured well data and
 * analysis results. Most members read or write FA.PyroSmartDO.Run through a static service class,
 * using well names that WellNrToWellName derives from the plate format. Start creates in-memory
 * intensity and timestamp caches; AddIntensities fills them while the run is in DoingRun,
 * GetWellData and GetInstensities read them, and Finish writes them into the run data and drops
 * them. Changing the instrument setup or a well setup rebuilds the instruction text kept for a
 * Pyret instrument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.BusinessLayer.Properties;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.TestMethods;
using Sellezo.PyroSmart.Utils;
using Instrument = Sellezo.PyroSmart.Utils.Instrument;


namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
	/// <summary>
	/// The plate layout fixes the format behind every well-number conversion. A layout with neither
	/// a 24-well nor a 96-well part makes PlateFormat, NrRows and NrColumns throw
	/// UnsupportedStateException.
	/// </summary>
	public class RunBO : PyroSmartBO, IRun, IPyroSmart, IRunData
	{
		/// <summary>
		/// Holds one list per plate well number, indexed by the well number itself, not by position
		/// among active wells. Start allocates the slots but creates lists only for active wells,
		/// so an inactive well's slot stays null. The lists are filled only while State is
		/// DoingRun; Finish stores them in the run data and sets this field back to null.
		/// </summary>
		protected List<decimal>[] _intensityDataCache = null;
		/// <summary>
		/// CachePictureData appends one timestamp per frame, together with one value in every
		/// active well's list, so its Count matches each of those lists. Start creates it and
		/// Finish clears it.
		/// </summary>
		protected List<long> _timeStampsCache = null;


		/// <summary>
		/// Selects the version header that GeneratePyretRunInstruction writes and which optional
		/// lines it adds. Version 2 adds the fan, lid and cooling lines, and version 3 also adds
		/// the stop-lid line.
		/// </summary>
		int m_InstrumentVersion = 3; // Was originally defualt to version 1 which should have been fixed to 3 (see PD-13342). Reversed in 2020 for MSR-512.

		/// <summary>
		/// This function must only be called before any Run object has been created with this RunBO object.
		/// 
		/// The function was added for MSR-512, where it's required to support older instrument protocol versions needed for older instrument software.
		/// </summary>
		/// <param name="i"></param>
		public void ChangeInstrumentVersion(int i)
		{
			m_InstrumentVersion = i;
			// The stored instruction depends on the version, so it is rebuilt at once. For a run
			// that is not a 24-well Pyret run the rebuild gives an empty string, and the setter
			// then removes the stored instruction.
			this.RunInstruction = this.GeneratePyretRunInstruction();
		}


		
		/// <summary>
		///  constructor
		/// </summary>
		public RunBO() : base()
		{
			RunState state = this.State;

			// Only a run without a layout gets the default; a record that already has a layout
			// keeps it. The default is the 24-well format with 8 columns and 3 rows.
			if (FA.PyroSmartDO.Run.__PlateLayout == null)
			{
				FA.PyroSmartDO.Run.PlateLayout = new CPlateLayout();
				FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells = new C24WellPlateLayout();
				FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
				FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
			}
		}

		/// <summary>
		///  constructor
		/// </summary>
		public RunBO(PlateFormats plateFormats)
			: base()
		{
			RunState state = this.State;

			// Same rule as the parameterless constructor, but the caller chooses the format: 12
			// columns by 8 rows for 96 wells, or 8 by 3 for 24 wells.
			if (FA.PyroSmartDO.Run.__PlateLayout == null)
			{
				FA.PyroSmartDO.Run.PlateLayout = new CPlateLayout();
				switch (plateFormats)
				{
					case PlateFormats.Format_96Wells:
						FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells = new C96WellPlateLayout();
						FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Columns = 12;
						FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Rows = 8;
						break;

					case PlateFormats.Format_24Wells:
						FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells = new C24WellPlateLayout();
						FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
						FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
						break;

					// Any other format leaves the new layout with neither part set, so
					// PlateFormat, NrRows and NrColumns later throw UnsupportedStateException.
					default:
						break;
				}
			}
		}

		/// <summary>
		/// </summary>
		/// <param name="fa">Filehandle</param>
		public RunBO(PyroSmartFA fa) : base(fa)
		{
			RunState state = this.State;
		}

		/// <summary>
		/// </summary>
		/// <param name="smartObj"></param>
		public RunBO(PyroSmartDO smartObj) : base(smartObj)
		{
		}

		/// <summary>
		/// Lets the base class build a RunBO around a given data object.
		/// </summary>
		public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
		{
			PyroSmartBO runBO = new RunBO(smartObj);
			return runBO;
		}

		/// <summary>
		/// </summary>
		public string CreatedBy
		{
			get { return FA.PyroSmartDO.Run.CreatedBy; }
			set { FA.PyroSmartDO.Run.CreatedBy = value; }
		}

		/// <summary>
		/// </summary>
		public DateTime CreatedDate
		{
			get { return FA.PyroSmartDO.Run.CreatedDate; }
			set { FA.PyroSmartDO.Run.CreatedDate = value; }
		}

		/// <summary>
		///
		/// </summary>
		public string Name
		{
			get {return FA.PyroSmartDO.Run.Name;}
			set {FA.PyroSmartDO.Run.Name = value;}
		}

		/// <summary>
		/// 
		/// <seealso cref="AssayType"/>
		/// </summary>
		public AssayType Type
		{
			// The record stores the assay type as a string, and AssayTypeConversion converts it in
			// both directions.
			get {return AssayTypeConversion.ConvertToAssayType( FA.PyroSmartDO.Run.Type );}
			set {FA.PyroSmartDO.Run.Type = AssayTypeConversion.ConvertFromAssayType( value );}
		}


		/// <summary>
		///
		/// </summary>
		public string Note
		{
			get { return FA.PyroSmartDO.Run.Note; }
			set { FA.PyroSmartDO.Run.Note = value; }
		}

		// Since 2008.09.29
		public string AnalysisNote
		{
			// This note belongs to the run analysis and is stored separately from the run's own
			// Note.
			get { return FA.PyroSmartDO.Run.RunAnalysis.Note; }
			set { FA.PyroSmartDO.Run.RunAnalysis.Note = value; }
		}
		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		public IRun CopyRunSetupAndRunInfoToNewRun()
		{
			CRun run = FA.PyroSmartDO.Run;

			PyroSmartDO smartObj = RunServices.CopyRunSetupAndRunInfoFromRunToNewRun(run);
			RunBO runBO = new RunBO(smartObj);
			// The new object's instruction is generated from its own instrument setup and well
			// setups.
			runBO.RunInstruction = runBO.GeneratePyretRunInstruction();

			return runBO;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public IWellSetup GetWellSetup(int wellNr)
		{
			// An inactive well returns null without reading its setup. Otherwise each call builds
			// a new data object and a new WellSetupBO wrapper for the well's setup.
			if (!IsActiveWell(wellNr)) return null;
			
			PyroSmartDO wellPyroSmartDO = PyroSmartDOServices.CreatePyroSmartDOWellSetup(FA.PyroSmartDO.Run, WellNrToWellName(wellNr));

			if (wellPyroSmartDO != null)
			{
				return new WellSetupBO(wellPyroSmartDO);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellSetup"></param>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public bool SetWellSetup(IWellSetup wellSetup, int wellNr)
		{
			// Well setups can change only in DoingSetup. Any other state throws
			// UnsupportedStateException, whatever the type of the setup passed in.
			if (this.State == RunState.DoingSetup)
			{
				// A setup that is not a WellSetupBO is rejected by returning false, not by
				// throwing.
				if (wellSetup is WellSetupBO)
				{
					// A setup needs both a name and a dispensation order, because the consistency
					// rule below compares the two.
					if (wellSetup == null || String.IsNullOrEmpty(wellSetup.DispensationOrder) || String.IsNullOrEmpty(wellSetup.Name))
					{
						throw new UniqueConstraintViolationException("Could not add Assay setup to the run. Dispensation order was empty.");
					}
					// Setups that share a name must share their dispensation order across the run.
					// Example: wells 0 and 1 hold setup "A" with order "ACGT"; loading "A" with
					// order "TGCA" into well 2 throws.
					if (this.ExistsWellSetupWithOtherDispensationOrder(wellSetup.Name, wellSetup.DispensationOrder, wellNr))
					{
						throw new UniqueConstraintViolationException("Could not add Assay setup to the run. All the assay setups with a certain name loaded to a run setup must have the same dispensation orders.");
					}
					WellSetupBO setup = (WellSetupBO)wellSetup;
					// The run's assay type follows the setup loaded last.
					Type = wellSetup.Type;

					// The cast makes this call resolve to the private overload, which stores the
					// setup.
					return SetWellSetup(setup, wellNr);
				}
				else
				{
					return false;
				}
			}
			throw new UnsupportedStateException("It's not possilbe to change the WellSetup After starting a run.");
		}

		private bool SetWellSetup(WellSetupBO wellSetup, int wellNr)
		{
			PyroSmartDO smartObj = FA.PyroSmartDO;
			// The service gets the whole data object by reference and stores the setup under the
			// well's name.
			RunSetupServices.AddWellSetup(ref smartObj, wellSetup.PyroSmartDO, WellNrToWellName(wellNr));

			// The instruction lists each active well's dispensation order, so it is rebuilt for a
			// Pyret run when a well setup changes.
			if (GetInstrumentSetup() != null && GetInstrumentSetup().InstrumentType == Instrument.SystemType.Pyret)
			{
				this.RunInstruction = this.GeneratePyretRunInstruction();
			}

			RunState state = this.State;

			return true;
		}

		private bool ExistsWellSetup(String name, String dispensationOrder, int? wellNr)
		{
			return RunSetupServices.ExistsWellSetup(FA.PyroSmartDO.Run.RunSetup, name, dispensationOrder, wellNr.Value);
		}

		/// <summary>
		///  Function that checks if a welsetup with different dispensationorder exists in the run
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dispensationOrder"></param>
		/// <param name="wellNr">index of the current well, to exclude it from search if it is the same, may*</param>
		/// <returns></returns>
		public bool ExistsWellSetupWithOtherDispensationOrder(String name, String dispensationOrder, int? wellNr)
		{
			return RunSetupServices.ExistsWellSetupWithOtherDispensationOrder(FA.PyroSmartDO.Run.RunSetup, name, dispensationOrder, wellNr);
		}



		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public String GetWellSetupDispensationOrder(int wellNr)
		{
			// An inactive well, or a well without a setup, gives an empty string rather than null,
			// so callers can test with String.IsNullOrEmpty.
			if (!IsActiveWell(wellNr)) return String.Empty;
			
			PyroSmartDO wellPyroSmartDO = PyroSmartDOServices.CreatePyroSmartDOWellSetup(FA.PyroSmartDO.Run, WellNrToWellName(wellNr));
			if (wellPyroSmartDO == null) return String.Empty;
			return wellPyroSmartDO.WellSetup.DispensationOrder;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public String GetWellSetupName(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return String.Empty;
			
			PyroSmartDO wellPyroSmartDO = PyroSmartDOServices.CreatePyroSmartDOWellSetup(FA.PyroSmartDO.Run, WellNrToWellName(wellNr));
			if (wellPyroSmartDO == null)return String.Empty;
			return wellPyroSmartDO.WellSetup.Name;
		}

		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		public int[] GetActiveWells()
		{
			// The service decides from the run setup and the plate format which wells are active.
			// The result holds plate well numbers.
			return RunSetupServices.GetActiveWells(this.PyroSmartDO.Run.RunSetup, this.PlateFormat);
		}



		/// <summary>
		/// Function that returns the active wells with a special type as an array of integers
		/// *type* is The assay test type as defined in Pyrogram Characterisation Method Analysis
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public int[] GetActiveWellsWithWellAnalysisSetup(string type)
		{
			int[] activeWells = GetActiveWells();
			List<int> arrayList = new List<int>();

			string note = string.Empty;

			foreach (int activeWell in activeWells)
			{
				// Only version 1.0 of the type is looked up. The lookup has a side effect: a setup
				// found only in the well setup is copied into the current analysis setups.
				if (this.GetWellAnalysisSetup(activeWell, type, 1, 0, ref note) != null)
				{
					arrayList.Add(activeWell);
				}
			}
			return arrayList.ToArray();
		}

		/// <summary>
		/// Like GetActiveWellsWithWellAnalysisSetup, but also keeps a well whose well-setup assay
		/// type, written as text, equals type, even when no 1.0 analysis setup of that type exists.
		/// </summary>
		public int[] GetUsedWellsOrActiveWellsForSpecificMode(string type)
		{
			int[] activeWells = GetActiveWells();
			List<int> arrayList = new List<int>();

			string note = string.Empty;
			IWellSetup wellSetup;
			foreach (int activeWell in activeWells)
			{
				wellSetup = GetWellSetup(activeWell); // Brukes for å finne hullsettup type.

				if (this.GetWellAnalysisSetup(activeWell, type, 1, 0, ref note) != null)
				{
					arrayList.Add(activeWell);
				}
				else if (wellSetup != null && wellSetup.Type.ToString() == type)
				{
					arrayList.Add(activeWell);
				}
				
			}
			return arrayList.ToArray();
		}



		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public bool IsActiveWell(int wellNr)
		{
			return RunSetupServices.IsActiveWell(this.PyroSmartDO.Run.RunSetup, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public int[] GetWellsWithMatchingDispensationorderAndName(int wellNr)
		{
			int[] activeWells = GetActiveWells();
			List<int> arrayList = new List<int>();

			String thisWellName = GetWellSetupName(wellNr);
			String thisWellOrder = GetWellSetupDispensationOrder(wellNr);

			// A well without a name or order has nothing to match, so the result is an empty
			// array.
			if (String.IsNullOrEmpty(thisWellOrder) || String.IsNullOrEmpty(thisWellName))
			{
				return new int[0];
			}

			foreach (int activeWell in activeWells)
			{
				// The well itself is skipped. Other wells must match both name and order by exact,
				// case-sensitive string equality.
				if (activeWell != wellNr &&
					(thisWellName == GetWellSetupName(activeWell)) &&
					(thisWellOrder == GetWellSetupDispensationOrder(activeWell)))
				{
					arrayList.Add(activeWell);
				}
			}
			return arrayList.ToArray();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		public void CopyWellSetupToMatchingWells(int wellNr)
		{
			// Each matching well is overwritten through the public SetWellSetup, so the DoingSetup
			// rule and the name/order checks apply to every copy. No matches means nothing is
			// written.
			int[] matchingWells = GetWellsWithMatchingDispensationorderAndName(wellNr);

			IWellSetup wellSetup = GetWellSetup(wellNr);
			// Nothing is copied when the source well has no setup.
			if (wellSetup == null) return;

			foreach (int matchingWell in matchingWells)
			{
				SetWellSetup(wellSetup, matchingWell);
			}
		}

		/// <summary>
		/// Function to remove a well setup
		/// </summary>
		/// <param name="wellNr"></param>
		public void RemoveWellSetup(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return;

			CRunSetup rs = FA.PyroSmartDO.Run.RunSetup;
			RunSetupServices.RemoveWellSetup(ref rs, WellNrToWellName(wellNr));
			// The instruction lists the active wells, so it is rebuilt after the removal. For a
			// run that is not a Pyret run the rebuild clears it.
			RunInstruction = GeneratePyretRunInstruction();
		}


		/// <summary>
		///
		/// </summary>
		/// <param name="instrumentSetup"></param>
		/// <returns></returns>
		public bool SetInstrumentSetup(IInstrumentSetup instrumentSetup)
		{
			// Only InstrumentSetupBO instances are accepted; any other implementation returns
			// false.
			if (instrumentSetup is InstrumentSetupBO)
			{
				InstrumentSetupBO instrumentSetupBO = (InstrumentSetupBO)instrumentSetup;
				return SetInstrumentSetup(instrumentSetupBO);

			}
			else
			{
				return false;
			}
		}

		private bool SetInstrumentSetup(InstrumentSetupBO instrumentSetup)
		{
			// Without a file accessor nothing is stored and false is returned.
			if (FA != null)
			{
				CRunSetup runSetup = FA.PyroSmartDO.Run.RunSetup;
				RunSetupServices.AddInstrumentSetup(ref runSetup, instrumentSetup.PyroSmartDO.InstrumentSetup);

				// The instrument type decides whether an instruction exists at all, so it is
				// rebuilt after every instrument change.
				this.RunInstruction = this.GeneratePyretRunInstruction();

				return true;
			}
			return false;
		}

		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		public IInstrumentSetup GetInstrumentSetup()
		{
			if (FA != null)
			{
				// Each call builds a new InstrumentSetupBO. It returns null when the service
				// produces no data object for the run.
				PyroSmartDO instrumentSetupPyroSmartDO = PyroSmartDOServices.CreatePyroSmartDOInstrumentSetup(FA.PyroSmartDO.Run);
				if (instrumentSetupPyroSmartDO != null)
				{
					return new InstrumentSetupBO(instrumentSetupPyroSmartDO);
				}
			}
			return null;
		}
		#region File contents

		/// <summary>
		/// 
		/// </summary>
		public string CassetteID
		{
			get { return FA.PyroSmartDO.Run.RunInfo.Cassette; }
			set { FA.PyroSmartDO.Run.RunInfo.Cassette = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public string ReagentID
		{
			get { return FA.PyroSmartDO.Run.RunInfo.ReagentId; }
			set { FA.PyroSmartDO.Run.RunInfo.ReagentId = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public string Barcode
		{
			get { return FA.PyroSmartDO.Run.RunInfo.Barcode; }
			set { FA.PyroSmartDO.Run.RunInfo.Barcode = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public string PlateID
		{
			get { return FA.PyroSmartDO.Run.RunInfo.PlateId; }
			set { FA.PyroSmartDO.Run.RunInfo.PlateId = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public String GetWellInfoNote(int wellNr)
		{
			return RunInfoServices.GetWellInfoNote(FA.PyroSmartDO.Run.RunInfo, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public String GetWellInfoSampleNote(int wellNr)
		{
			return RunInfoServices.GetWellSampleNote(FA.PyroSmartDO.Run.RunInfo, WellNrToWellName(wellNr));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="note"></param>
		/// <param name="wellNr"></param>
		public void SetWellInfoNote(String note, int wellNr)
		{
			CRunInfo runInfo = FA.PyroSmartDO.Run.RunInfo;
			RunInfoServices.SetWellInfoNote(ref runInfo, note, WellNrToWellName(wellNr));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sampleNote"></param>
		/// <param name="wellNr"></param>
		public void SetWellInfoSampleNote(String sampleNote, int wellNr)
		{ 
			CRunInfo runInfo = FA.PyroSmartDO.Run.RunInfo;
			RunInfoServices.SetWellInfoSampleNote(ref runInfo, sampleNote, WellNrToWellName(wellNr));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		public void RemoveWellInfoSampleNote(int wellNr)
		{
			// Removing a note stores an empty string in its place.
			SetWellInfoSampleNote(string.Empty, wellNr);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		public void RemoveWellInfoNote(int wellNr)
		{
			SetWellInfoNote(string.Empty, wellNr);
		}
		#endregion

		#region WellSetup conversion function for november 07 -> february 08

		/// For file format conversion: no typ in well setup and all typ="None"
		public void ConvertWellSetupType(int[] activeWells)
		{
			// A null array leaves every well setup unchanged.
			if (activeWells != null)
			{
				for (int i = 0; i < activeWells.Length; i++)
				{
					// Where type is missing, get type from wellanalysissetup.
					if (FA.PyroSmartDO.Run.RunSetup.__WellSetups[i].Type == null || FA.PyroSmartDO.Run.RunSetup.__WellSetups[i].Type == AssayType.None.ToString()) // Type of Assay used.
					{
						// The missing type is copied from the first analysis setup of that well
						// setup.
						string wellSetupType = FA.PyroSmartDO.Run.RunSetup.WellSetups[i].WellAnalysisSetups.WellAnalysisSetupCollection[0].Type;
						FA.PyroSmartDO.Run.RunSetup.__WellSetups[i].Type = wellSetupType;
					}
				}
			}
		}
		#endregion

		#region EnvironmentData

		/// <summary>
		///
		/// </summary>
		/// <param name="type"></param>
		/// <param name="timeStamp"></param>
		/// <param name="signalValue"></param>
		public void AddEnvironmentData(EnvironmentDataType type, long timeStamp, double signalValue)
		{
			// Each environment type is appended as a value and timestamp pair to its own series in
			// the run data. An unlisted type throws UnsupportedStateException before anything is
			// stored.
			CRunData runData = PyroSmartDO.Run.RunData;
			switch (type)
			{
				case EnvironmentDataType.BlockTemperature:
					RunDataServices.AddBlockTemperature(ref runData, signalValue, timeStamp);
					break;
				case EnvironmentDataType.EnvironmentTemperature:
					RunDataServices.AddEnvironmentTemperature(ref runData, signalValue, timeStamp);
					break;
				case EnvironmentDataType.MixerSpeed:
					RunDataServices.AddMixerSpeed(ref runData, signalValue, timeStamp);
					break;
				case EnvironmentDataType.Pressure:
					RunDataServices.AddPressure(ref runData, signalValue, timeStamp);
					break;
				case EnvironmentDataType.ProcessChamberLidTemperature:
					RunDataServices.AddChamberLidTemperatureTemperature(ref runData, signalValue, timeStamp);
					break;
				case EnvironmentDataType.CoolerTemperature:
					RunDataServices.AddCoolerTemperature(ref runData, signalValue, timeStamp);
					break;
				default:
					throw new UnsupportedStateException("There no other types of environment data known to the application");
			}
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public IEnvironmentData GetEnvironmentData(EnvironmentDataType type)
		{
			double[] valueArr;
			long[] timeArr;
			switch (type)
			{
				case EnvironmentDataType.BlockTemperature:
					RunDataServices.GetBlockTemperature(this.PyroSmartDO.Run.RunData, out valueArr, out timeArr);
					break;
				case EnvironmentDataType.EnvironmentTemperature:
					RunDataServices.GetEnvironmentTemperature(this.PyroSmartDO.Run.RunData, out valueArr, out timeArr);
					break;
				case EnvironmentDataType.MixerSpeed:
					RunDataServices.GetMixerSpeed(this.PyroSmartDO.Run.RunData, out valueArr, out timeArr);
					break;
				case EnvironmentDataType.Pressure:
					RunDataServices.GetPressure(this.PyroSmartDO.Run.RunData, out valueArr, out timeArr);
					break;
				case EnvironmentDataType.CoolerTemperature:
					RunDataServices.GetCoolerTemperature(this.PyroSmartDO.Run.RunData, out valueArr, out timeArr);
					break;
				case EnvironmentDataType.ProcessChamberLidTemperature:
					RunDataServices.GetProcessChamberLidTemperature(this.PyroSmartDO.Run.RunData, out valueArr, out timeArr);
					break;
				default:
					throw new UnsupportedStateException("There no other types of environment data known to the application");
			}
			// The arrays from the service are wrapped as they are. EnvironmentData keeps the same
			// array references and returns them from its getters.
			EnvironmentData data = new EnvironmentData(type, timeArr, valueArr);
			return data;
		}

		/// <summary>
		///
		/// </summary>
		public class EnvironmentData : IEnvironmentData
		{
			private readonly double[] _signalValues;
			private readonly long[] _timeStamps;
			private readonly EnvironmentDataType _environmentDataType;

			/// <summary>
			///
			/// </summary>
			/// <param name="environmentDataType"></param>
			/// <param name="timeStamps"></param>
			/// <param name="signalValues"></param>
			public EnvironmentData(EnvironmentDataType environmentDataType, long[] timeStamps, double[] signalValues)
			{
				_environmentDataType = environmentDataType;
				_timeStamps = timeStamps;
				_signalValues = signalValues;
			}

			/// <summary>
			///
			/// </summary>
			public EnvironmentDataType EnvironmentDataType
			{
				get { return _environmentDataType; }
			}

			/// <summary>
			///
			/// </summary>
			public double[] SignalValues
			{
				get { return _signalValues; }
			}

			/// <summary>
			///
			/// </summary>
			public long[] TimeStamps
			{
				get { return _timeStamps; }
			}
		}

		#endregion

		#region Events
		/// <summary>
		///
		/// </summary>
		/// <param name="message"></param>
		/// <param name="timeStamp"></param>
		/// <param name="type"></param>
		/// <param name="severity"></param>
		public void AddEvent(String message, long timeStamp, EventType type, EventSeverity severity)
		{
			CRunData runData = PyroSmartDO.Run.RunData;
			RunDataServices.AddEvent(ref runData, message, timeStamp, type, severity);
		}

		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		public IEvent[] GetEvents()
		{
			int nrEvents = this.PyroSmartDO.Run.RunData.RunEvents.Count;
			// With no events the result is null, not an empty array, so callers must check for
			// null before iterating.
			if (nrEvents == 0)
			{
				return null;
			}
			else
			{
				Event[] events = new Event[nrEvents];
				int i = 0;

				foreach (RunEvent runEvent in this.PyroSmartDO.Run.RunData.RunEvents)
				{
					EventSeverity severity;
					// Stored severities and types are translated into the interface enums. A value
					// outside the listed cases throws UnsupportedStateException, and no events are
					// returned at all.
					switch (runEvent.Severity)
					{
						case RunEventSeverityST.Error:
							severity = EventSeverity.Warning;
							break;
						case RunEventSeverityST.High:
							severity = EventSeverity.HighPriority;
							break;
						case RunEventSeverityST.Info:
							severity = EventSeverity.Informational;
							break;
						case RunEventSeverityST.Low:
							severity = EventSeverity.LowPriority;
							break;
						default:
							throw new UnsupportedStateException("This run event severity is unknow to the application");
					}
					EventType type;
					switch (runEvent.Type)
					{
						case RunEventTypeST.Assay:
							type = EventType.Assay;
							break;
						case RunEventTypeST.Error:
							type = EventType.Error;
							break;
						case RunEventTypeST.UserAction:
							type = EventType.UserAction;
							break;
						case RunEventTypeST.Info:
							type = EventType.Info;
							break;
						case RunEventTypeST.Warning:
							type = EventType.Warning;
							break;
						default:
							throw new UnsupportedStateException("This run event type is unknow to the application");
					}

					Event evnt = new Event(runEvent.Message, runEvent.Timestamp, type, severity);
					// i tracks the array position because the collection is walked with foreach;
					// the array has exactly Count slots.
					events[i] = evnt;
					i++;
				}
				return events;
			}
		}
		/// <summary>
		///
		/// </summary>
		private class Event : IEvent
		{
			private readonly String _message;
			private readonly long _timeStamp;
			private readonly EventType _type;
			private readonly EventSeverity _severity;

			private Event()
			{
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="message"></param>
			/// <param name="timeStamp"></param>
			/// <param name="type"></param>
			/// <param name="severity"></param>
			public Event(String message, long timeStamp, EventType type, EventSeverity severity)
			{
				_message = message;
				_timeStamp = timeStamp;
				_type = type;
				_severity = severity;
			}

			/// <summary>
			///
			/// </summary>
			public String Message
			{
				get { return _message; }
			}

			/// <summary>
			///
			/// </summary>
			public long TimeStamp
			{
				get { return _timeStamp; }
			}

			/// <summary>
			///
			/// </summary>
			public EventType Type
			{
				get { return _type; }
			}

			/// <summary>
			///
			/// </summary>
			public EventSeverity Severity
			{
				get { return _severity; }
			}
		}
		#endregion

		#region WellData
		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double[] GetSignalValues(int wellNr)
		{
			// In this region the array getters return null for an inactive well and the scalar
			// getters return Double.NaN, so no service call is made for such a well.
			if (!IsActiveWell(wellNr)) return null;
			
			return RunDataServices.GetSignalValues(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double[] GetPeakAreas(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			return RunDataServices.GetPeakAreas(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double[] GetPeakWidths(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			return RunDataServices.GetPeakWidth(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double[] GetSignalToNoises(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;

			return RunDataServices.GetSignalToNoise(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double[] GetBaseLineOffsets(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			return RunDataServices.GetBaselineOffset(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double GetESNoise(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return Double.NaN;

			return RunDataServices.GetESNoise(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double GetSSignalValue(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return Double.NaN;
			
			return RunDataServices.GetSSignalValue(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double GetSPeakArea(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return Double.NaN;
			
			return RunDataServices.GetSPeakArea(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double GetSPeakWidth(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return Double.NaN;
			
			return RunDataServices.GetSPeakWidth(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public double GetSSignalToNoise(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return double.NaN;
			
			return RunDataServices.GetSSignalToNoise(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="signalValues"></param>
		/// <param name="peakAreas"></param>
		/// <param name="peakWidths"></param>
		/// <param name="signalToNoise"></param>
		/// <param name="baselineOffset"></param>
		/// <param name="esNoise"></param>
		public void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double esNoise)
		{
			CRunData runData = PyroSmartDO.Run.RunData;
			RunDataServices.SetPyrogramCharacteristics(ref runData, WellNrToWellName(wellNr), signalValues, peakAreas, peakWidths, signalToNoise, baselineOffset, esNoise);
		}

		public void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double sSignalValue, double sPeakArea, double sPeakWidth, double sSignalToNoise, double esNoise)
		{
			CRunData runData = PyroSmartDO.Run.RunData;
			RunDataServices.SetPyrogramCharacteristics(ref runData, WellNrToWellName(wellNr), signalValues, peakAreas, peakWidths, signalToNoise, baselineOffset, esNoise);
			// The S-peak values are stored only when all four are numbers. One NaN skips the whole
			// S-peak set, while the characteristics above are still written.
			if (!Double.IsNaN(sSignalValue) && !Double.IsNaN(sPeakArea) && !Double.IsNaN(sPeakWidth) && !Double.IsNaN(sSignalToNoise))
			{
				RunDataServices.SetSPeakCharacteristics(ref runData, WellNrToWellName(wellNr), sSignalValue, sPeakArea, sPeakWidth, sSignalToNoise);
			}
		}
      
		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public IWellData GetWellData(int wellNr)
		{
			// A negative number is rejected before it reaches the well-name conversion.
			if (wellNr < 0 || !IsActiveWell(wellNr)) return null;

			string disOrder = string.Empty;
			char[] disOrderArray = RunDataServices.GetDispensationOrder(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
			// Joins the stored characters into a string, so ['A','C','G'] becomes "ACG".
			foreach (char ch in disOrderArray)
			{
				disOrder += ch;
			}

			double[] intensities;
			int[] timestamps;
			// During a run the values come from the in-memory caches, copied into new arrays. In
			// every other state they come from the stored run data.
			if (State == RunState.DoingRun)
			{
				intensities = new double[_intensityDataCache[wellNr].Count];
				timestamps = new int[_timeStampsCache.Count];
				for (int i = 0; i < intensities.Length; i++)
				{
					intensities[i] = Convert.ToDouble(_intensityDataCache[wellNr][i]);
				}
				for (int i = 0; i < timestamps.Length; i++)
				{
					// Convert.ToInt32 throws OverflowException for a cached timestamp outside the
					// Int32 range.
					timestamps[i] = Convert.ToInt32(_timeStampsCache[i]);
				}

			}
			else
			{
				intensities = RunDataServices.GetIntensityDataDouble(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
				timestamps = RunDataServices.GetTimeStampDataInt(PyroSmartDO.Run.RunData);
			}


			// In both states the regular, E and S dispensation moments come from the stored run
			// data.
			WellData wellData = new WellData(intensities, timestamps, disOrder,
				RunDataServices.GetDispensationMomentsInt(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr)),
				RunDataServices.GetEDispensationMomentInt(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr)),
				RunDataServices.GetSDispensationMomentInt(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr)));

			return wellData;
		}

		/// <summary>
		///
		/// </summary>
		private class WellData : IWellData
		{
			private readonly double[] _intensities;
			private readonly int[] _timestamps;
			private readonly string _dispensationorder;
			private readonly int[] _dispensationMoments;
			private readonly int? _eDispensationMoment;
			private readonly int? _sDispensationMoment;

			/// <summary>
			///
			/// </summary>
			/// <param name="intensities"></param>
			/// <param name="timestamps"></param>
			/// <param name="dispensationorder"></param>
			/// <param name="dispensationMoments"></param>
			/// <param name="eDispensationMoment"></param>
			/// <param name="sDispensationMoment"></param>
			public WellData(double[] intensities, int[] timestamps, string dispensationorder, int[] dispensationMoments, int? eDispensationMoment, int? sDispensationMoment)
			{
				this._intensities = intensities;
				this._timestamps = timestamps;
				this._dispensationorder = dispensationorder;
				this._dispensationMoments = dispensationMoments;
				this._sDispensationMoment = sDispensationMoment;
				this._eDispensationMoment = eDispensationMoment;
			}
			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public double[] GetInstensities()
			{
				return this._intensities;
			}
			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public int[] GetIntensityTimestamps()
			{
				return this._timestamps;
			}
			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public string GetDispensationOrder()
			{
				int l = this._dispensationMoments.Length;
				if (this._sDispensationMoment != null) l++;
				if (this._eDispensationMoment != null) l++;

				string newMethodDispensationOrder = String.Empty;

				// Puts markers for the extra dispensations in front of the stored order: "ES" when
				// both the E and S moments exist, "S" or "E" when only one does. Example: order
				// "ACGT" with both moments gives "ESACGT".
				if (this._sDispensationMoment != null)
				{
					if (this._eDispensationMoment != null)
					{
						newMethodDispensationOrder = "ES";
					}
					else
					{
						newMethodDispensationOrder = "S";
					}
				}
				else
				{
					if (this._eDispensationMoment != null)
					{
						newMethodDispensationOrder = "E";
					}
				}

				newMethodDispensationOrder += this._dispensationorder;

				return newMethodDispensationOrder;
			}

			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public int[] GetDispensationMoments()
			{
				int l = this._dispensationMoments.Length;
				if (this._sDispensationMoment != null) l++;
				if (this._eDispensationMoment != null) l++;

				// The result has one slot per regular moment plus one for each of E and S that is
				// present. E comes first, then S, then the regular moments.
				int[] newMethodDispensationMoments = new int[l];

				if (this._eDispensationMoment != null && this._sDispensationMoment != null)
				{
					newMethodDispensationMoments[0] = this._eDispensationMoment.Value;
					newMethodDispensationMoments[1] = this._sDispensationMoment.Value;
				}
				else if (this._sDispensationMoment != null)
				{
					newMethodDispensationMoments[0] = this._sDispensationMoment.Value;
				}
				else if (this._eDispensationMoment != null)
				{
					newMethodDispensationMoments[0] = this._eDispensationMoment.Value;
				}

				// The regular moments start right after the prefix slots. Example: moments {100,
				// 200} with E = 10 and S = 20 give l = 4 and {10, 20, 100, 200}; with only S = 20
				// they give {20, 100, 200}.
				this._dispensationMoments.CopyTo(newMethodDispensationMoments, l - this._dispensationMoments.Length);

				return newMethodDispensationMoments;
			}


			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public int? GetEDispensationMoment()
			{
				return this._eDispensationMoment;
			}

			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public int? GetSDispensationMoment()
			{
				return this._sDispensationMoment;
			}

			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public string GetDispensationOrderWithoutES()
			{
				// The WithoutES getters return the stored values unchanged; the moments getter
				// returns the same array that was passed to the constructor.
				return this._dispensationorder;
			}

			/// <summary>
			///
			/// </summary>
			/// <returns></returns>
			public int[] GetDispensationMomentsWithoutES()
			{
				return this._dispensationMoments;
			}
		}
		#endregion

		#region Intensity Picture Data
		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public decimal[] GetInstensities(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			// During a run the cache list is copied with ToArray, so the caller gets a snapshot
			// that later frames do not change.
			if (State == RunState.DoingRun)
			{
				return _intensityDataCache[wellNr].ToArray();
			}
			return RunDataServices.GetIntensityData(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		public long[] GetIntensityTimestamps()
		{
			// The same snapshot rule applies to the timestamps during a run.
			if (State == RunState.DoingRun)
			{
				return _timeStampsCache.ToArray();
			}
			return RunDataServices.GetTimeStampData(PyroSmartDO.Run.RunData);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public char[] GetDispensationOrder(int wellNr)
		{
			// Unlike the getters around it, this one does not check whether the well is active.
			return RunDataServices.GetDispensationOrder(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public long[] GetDispensationMoments(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			return RunDataServices.GetDispensationMoments(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public long? GetEDispensationMoment(int wellNr)
		{
            // An inactive well gives long.MinValue rather than null.
            if (!IsActiveWell(wellNr)) return long.MinValue;
			
			return RunDataServices.GetEDispensationMoment(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public long? GetSDispensationMoment(int wellNr)
		{
            if (!IsActiveWell(wellNr)) return long.MinValue;
			
			return RunDataServices.GetSDispensationMoment(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
		}


		/// <summary>
		///
		/// </summary>
		/// <param name="substance"></param>
		/// <param name="timeStamp"></param>
		/// <param name="wellNr"></param>
		public void AddDispensation(char substance, long timeStamp, int wellNr)
		{
			// A dispensation for an inactive well is dropped without notice.
			if (!IsActiveWell(wellNr)) return;

			CRunData runData = FA.PyroSmartDO.Run.RunData;
			RunDataServices.AddDispensation(ref runData, timeStamp, substance, WellNrToWellName(wellNr));
		}

		private void AddIntensitiesToActiveWells(decimal[] wellIntensities, long timeStamp)
		{
			int[] activeWellNrs = GetActiveWells();

			// The array must hold exactly one intensity per active well, in the order
			// GetActiveWells returns them. On a mismatch both counts go to the debug output and an
			// exception is thrown.
			if (wellIntensities.Length == activeWellNrs.Length)
			{
				CRunData runData = FA.PyroSmartDO.Run.RunData;

				string[] wellNames = new string[activeWellNrs.Length];

				int j = 0;
				foreach (int activeWellNr in activeWellNrs)
				{
					wellNames[j] = WellNrToWellName(activeWellNr);
					j++;
				}
				// In DoingRun the frame goes to the caches, which Finish writes out later. In any
				// other state it is stored in the run data at once, under the well names built
				// above.
				if (State == RunState.DoingRun)
				{
					CachePictureData(wellIntensities, timeStamp, activeWellNrs);
				}
				else
				{
					RunDataServices.AddPictureData(ref runData, wellIntensities, wellNames, timeStamp);
				}
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("CPG wellIntensities.Length:" + wellIntensities.Length +".  activeWellNrs.Length:" + activeWellNrs.Length);
				System.Diagnostics.Debug.WriteLine("CPG ++++++++++ Active wells :" + this.GetActiveWells().Length);

				throw new Exception("The number of intensities doesn't agree with the number of wells used.");
			}

		}

		private void CachePictureData(decimal[] wellIntensities, long timeStamp, int[] activeWells)
		{
			if (wellIntensities.Length != activeWells.Length)
			{
				throw new Exception("The dimensions of the two arrays doesn't agree");
			}
			// Each active well needs the list that Start created for it.
			for (int i = 0; i < activeWells.Length; i++)
			{
				_intensityDataCache[activeWells[i]].Add(wellIntensities[i]);
			}
			// Adding one timestamp per frame keeps the timestamp list the same length as every
			// well's list.
			_timeStampsCache.Add(timeStamp);
		}

		/// <param name="wellIntensities">Array of intensities</param>
		/// <param name="timeStamp">Rundatetime</param>
		[Obsolete("This functions adds intensity data even to wells that isn't used in the run. Use public void AddIntensities(System.Collections.ArrayList wellIntensities, long timeStamp) instead.")]
		public void AddIntensities(decimal[] wellIntensities, long timeStamp)
		{
			CRunData runData = FA.PyroSmartDO.Run.RunData;
			// Stores the frame for the whole plate format in one call, without the active-well
			// selection or the run caches.
			RunDataServices.AddPictureData(ref runData, wellIntensities, timeStamp, PlateFormat);
		}

		///<param name="wellIntensities">Array of intensities</param>
		/// <param name="timeStamp">Rundatetime</param>
		public void AddIntensities(ArrayList wellIntensities, long timeStamp)
		{
			// wellIntensities is indexed by plate well number, not by active position. With active
			// wells {0, 5}, entries 0 and 5 are taken in that order and the rest are ignored, so
			// the list must reach the highest active well number.
			int[] wellNrsArray = GetActiveWells();
			decimal[] wellIntensitiesDec = new decimal[wellNrsArray.Length];

			for (int i = 0; i < wellNrsArray.Length; i++)
			{
				// An entry that converts to a NaN float is stored as 0, because decimal has no
				// NaN.
				if (!float.IsNaN(Convert.ToSingle(wellIntensities[wellNrsArray[i]])))
				{
					wellIntensitiesDec[i] = Convert.ToDecimal(wellIntensities[wellNrsArray[i]]);
				}
				else
				{
					wellIntensitiesDec[i] = new decimal(0);
				}
			}
			AddIntensitiesToActiveWells(wellIntensitiesDec, timeStamp);
		}



		#endregion

		#region WellAnalysis

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public IWellAnalysisResult GetWellAnalysisResult(int wellNr, int index)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			int i = 0;
			CWellAnalysisMethodResultComparer comp = new CWellAnalysisMethodResultComparer();

			foreach (WellAnalysisMethodResults wamr in FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
			{
				if (wamr.WellNr == WellNrToWellName(wellNr))
				{
					// The well's results are sorted in place with the comparer before indexing.
					// This changes the stored order, and index counts in the comparer's order.
					wamr.WellAnalysisMethodResultCollection.Sort(comp);
					if (wamr.WellAnalysisMethodResultCollection.Count > index)
					{
						// i counts the entries up to the matching one, so this reaches the same
						// entry as wamr. An index past the end returns null instead.
						return new WellAnalysisResult(FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[index]);
					}
					else
					{
						return null;
					}
				}
				i++;
			}
			return null;
		}

		private bool HasWellAnalysisResult(int wellNr, string type)
		{
			if (!IsActiveWell(wellNr)) return false;
			
			int i = 0;

			foreach (WellAnalysisMethodResults wamr in FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
			{
				if (wamr.WellNr == WellNrToWellName(wellNr))
				{
					if (wamr.WellAnalysisMethodResultCollection.Count > 0)
					{
						// Scans the well's results from the last one back, looking for one of the
						// given type. A well with no entry, or with an empty entry, gives false.
						for (int j = wamr.WellAnalysisMethodResultCollection.Count - 1; j >= 0; j--)
						{
							if (type == FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Type)
							{
								return true;
							}
						}
					}
					else
					{
						return false;
					}
				}
				i++;
			}
			return false;
		}



		/// <summary>
		/// 
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public int[] GetActiveWellsWithWellAnalysisMethodResult(string type)
		{
			int[] activeWells = GetActiveWells();
			List<int> arrayList = new List<int>();

			foreach (int activeWell in activeWells)
			{
				if (HasWellAnalysisResult(activeWell, type))
				{
					arrayList.Add(activeWell);
				}
			}
			return arrayList.ToArray();
		}


		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="type"></param>
		/// <param name="major"></param>
		/// <param name="minor"></param>
		/// <returns></returns>
		public IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr, string type, int major, int minor)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			int i = 0;
			CWellAnalysisMethodResult lastResult = null;
			CWellAnalysisMethodResultComparer comp = new CWellAnalysisMethodResultComparer();

			foreach (WellAnalysisMethodResults wamr in FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
			{
				if (wamr.WellNr == WellNrToWellName(wellNr))
				{
					if (wamr.WellAnalysisMethodResultCollection.Count > 0)
					{
						for (int j = wamr.WellAnalysisMethodResultCollection.Count - 1; j >= 0; j--)
						{
							if (FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Type == type &&
								FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Major == major &&
								FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Minor == minor)
							{
								CWellAnalysisMethodResult result = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j];
								if (lastResult == null)
								{
									lastResult = result;
								}
								else
								{
									// Among results that match type, major and minor, the
									// candidate is replaced whenever the comparer orders it after
									// the new result, so the comparer's first result is returned.
									// On equal rank the result with the highest index wins,
									// because the scan runs backwards.
									if (comp.Compare(lastResult, result) > 0)
									{
										lastResult = result;
									}
								}
							}
						}
					}
					else
					{
						// An empty result list for the well ends the search.
						return lastResult == null ? null : new WellAnalysisResult(lastResult);
					}
				}
				i++;
			}
			return lastResult == null ? null : new WellAnalysisResult(lastResult);
		}
		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr)
		{
			if (!IsActiveWell(wellNr)) return null;
			
			int i = 0;
			
			foreach (WellAnalysisMethodResults wamr in FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
			{
				if (wamr.WellNr == WellNrToWellName(wellNr))
				{
					if (wamr.WellAnalysisMethodResultCollection.Count > 0)
					{
							// Takes the last result in stored order, an order that
							// GetWellAnalysisResult may have re-sorted.
							int j = wamr.WellAnalysisMethodResultCollection.Count - 1;
							return new WellAnalysisResult(FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j]);
					}
					else
					{
						return null;
					}
				}
				i++;
			}
			return null;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="wellAnalysisResult"></param>
		public void AddWellAnalysisResult(int wellNr, IWellAnalysisResult wellAnalysisResult)
		{
			if (!IsActiveWell(wellNr)) return;
			
			int i = 0;
			foreach (WellAnalysisMethodResults wamr in FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
			{
				// A well that already has an entry receives the result there.
				if (wamr.WellNr == WellNrToWellName(wellNr))
				{
					AddWellAnalysisResult(wellAnalysisResult, i++);

					return;
				}
				i++;
			}

			// Otherwise a new entry is appended for the well, and its index is the collection's
			// Count before the Add.
			i = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection.Count;
			{
				WellAnalysisMethodResults newWamr = new WellAnalysisMethodResults();
				newWamr.WellNr = WellNrToWellName(wellNr);

				FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection.Add(newWamr);
				AddWellAnalysisResult(wellAnalysisResult, i++);
				return;
			}
		}


		private void AddWellAnalysisResult(IWellAnalysisResult wAR, int collectionIndex)
		{
			// Adding a result also sets the run's assay type from the result's type.
			this.Type = AssayTypeConversion.ConvertToAssayType(wAR.Type);

			CWellAnalysisMethodResult wamr = new CWellAnalysisMethodResult();

			// WellAnalysisResult.Major and Minor hold the result's own versions, while wamr.Major,
			// Minor, Build and Revision hold the analysis method's versions.
			wamr.WellAnalysisResult.AnyElement = wAR.ToXMLElement();
			wamr.WellAnalysisResult.Type = wAR.Type;
			wamr.WellAnalysisResult.Major = wAR.MajorVersion;
			wamr.WellAnalysisResult.Minor = wAR.MinorVersion;
			wamr.CreatedDate = wAR.CreatedDate;
			wamr.CreatedBy = wAR.CreatedBy;
			wamr.AnalysisMethodName = wAR.MethodName;
			wamr.Major = wAR.MethodMajorVersion;
			wamr.Minor = wAR.MethodMinorVersion;
			wamr.Build = wAR.MethodBuildVersion;
			wamr.Revision = wAR.MethodRevisionVersion;
			wamr.AppName = wAR.ApplicationName;
			wamr.AppMajor = wAR.ApplicationMajorVersion;
			wamr.AppMinor = wAR.ApplicationMinorVersion;
			wamr.AppBuild = wAR.ApplicationBuildVersion;
			wamr.AppRevision = wAR.ApplicationRevisionVersion;
			wamr.AnalysisMethodName = wAR.MethodName;

			CWellAnalysisSetup setup = new CWellAnalysisSetup();

			WellAnalysisMethodResults wamrs = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex];
			for (int i = 0; i < wamrs.WellAnalysisMethodResultCollection.Count; i++)
			{
				CWellAnalysisMethodResult compareTo = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[i];
				// A result with the same creation date, method major and minor version and method
				// name replaces the stored one; it keeps the old Index but moves to the end of the
				// list. Otherwise Index is the Count before the Add, so a list of three gives
				// Index 3.
				if (wamr.CreatedDate == compareTo.CreatedDate &&
					wamr.Major == compareTo.Major &&
					wamr.Minor == compareTo.Minor &&
					wamr.AnalysisMethodName == compareTo.AnalysisMethodName)
				{
					wamr.Index = compareTo.Index;
					wamrs.WellAnalysisMethodResultCollection.RemoveAt(i);
					wamrs.WellAnalysisMethodResultCollection.Add(wamr);
					return;
				}
			}
			wamr.Index = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection.Count;
			FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection.Add(wamr);
		}

		#region CurrentWellAnalysisSetup

		/// <summary>
		///
		/// </summary>
		/// <param name="setup"></param>
		/// <param name="wellNr"></param>
		/// <param name="note"></param>
		public void SetCurrentWellAnalysisSetup(IWellAnalysisSetup setup, int wellNr, string note)
		{
			CWellAnalysisSetup wellAnaSetup = new CWellAnalysisSetup();
			wellAnaSetup.AnyElement = setup.ToXMLElement();

			wellAnaSetup.Major = setup.MajorVersion;
			wellAnaSetup.Minor = setup.MinorVersion;
			wellAnaSetup.Type = setup.Type;
			wellAnaSetup.Note = note;


			CurrentWellAnalysisSetup wellAnalysisSetupTemp = new CurrentWellAnalysisSetup();

			bool wellFound = false;

			// In the well's entry, the first setup with the same type and version is removed
			// before the new one is added, so each type and version appears at most once per well
			// when added here. A well without an entry gets a new one.
			foreach (CurrentWellAnalysisSetup wellAnalysisSetup in FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection)
			{
				if (wellAnalysisSetup.WellNr == WellNrToWellName(wellNr))
				{
					int count = 0;
					foreach (CWellAnalysisSetup wasetup in wellAnalysisSetup)
					{
						if (wasetup.Type == wellAnaSetup.Type &&
							wasetup.Major == wellAnaSetup.Major &&
							wasetup.Minor == wellAnaSetup.Minor)
						{
							// The break right after Remove keeps the foreach from going on over a
							// collection that has just changed.
							wellAnalysisSetup.Remove(count);
							break;
						}
						count++;
					}
					wellAnalysisSetup.Add(wellAnaSetup);

					wellFound = true;
					break;
				}
			}
			if (!wellFound)
			{
				wellAnalysisSetupTemp = new CurrentWellAnalysisSetup();
				wellAnalysisSetupTemp.WellNr = WellNrToWellName(wellNr);
				wellAnalysisSetupTemp.Add(wellAnaSetup);
				FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.Add(wellAnalysisSetupTemp);
			}

		}
		private IWellAnalysisSetup GetCurrentWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note)
		{
			// note is cleared first, so on a miss it comes back empty rather than keeping the
			// caller's earlier value.
			note = String.Empty;
			foreach (CurrentWellAnalysisSetup wellAnalysisSetup in FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection)
			{
				if (wellAnalysisSetup.WellNr == WellNrToWellName(wellNr))
				{
					foreach (CWellAnalysisSetup wasetup in wellAnalysisSetup)
					{
						if (wasetup.Type == type &&
							wasetup.Major == major &&
							wasetup.Minor == minor)
						{
							note = wasetup.Note;
							return new WellAnalysisSetup(wasetup);
						}
					}
				}
			}
			return null;
		}



		/// <summary>
		/// Reads the copy stored inside the well's setup and leaves note unchanged. It returns null
		/// when the well has no setup or is inactive.
		/// </summary>
		public IWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(int wellNr, string type, int major, int minor, ref string note)
		{
			IWellSetup wellSetup = GetWellSetup(wellNr);
			if (wellSetup != null)
			{
                IWellAnalysisSetup wellAnalysisSetup = wellSetup.GetWellAnalysisSetup(type, major, minor);

                return wellAnalysisSetup;
			}
			return null;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="type"></param>
		/// <param name="major"></param>
		/// <param name="minor"></param>
		/// <param name="note"></param>
		/// <returns></returns>
		public IWellAnalysisSetup GetWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note)
		{
			IWellAnalysisSetup setup = null;

			// The current setup is used first. If there is none, the copy from the well setup is
			// used and recorded as current with an empty note, so later calls find it among the
			// current setups.
			setup = GetCurrentWellAnalysisSetup(wellNr, type, major, minor, ref note);
			if (setup == null)
			{
				setup = GetWellAnalysisSetupFromWellSetup(wellNr, type, major, minor, ref note);
				if (setup != null)
				{
					this.SetCurrentWellAnalysisSetup(setup, wellNr, String.Empty);
				}
			}
			return setup;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="type"></param>
		/// <param name="major"></param>
		/// <param name="minor"></param>
		/// <returns></returns>
		public bool HasTheWellAnalysisSetupChanged(int wellNr, string type,
			int major, int minor)
		{
			// Setupen som står i current wellsetup
			IWellAnalysisSetup firstSetup = null;
			// Setupen som ligger i well setup.
			IWellAnalysisSetup secondSetup = null;
			string note = String.Empty;
			firstSetup = GetCurrentWellAnalysisSetup(wellNr, type, major, minor, ref note);
			// With no current setup nothing has been recorded yet, and that counts as unchanged.
			if (firstSetup == null)
			{
				return false;
			}

			secondSetup = GetWellAnalysisSetupFromWellSetup(wellNr, type, major, minor, ref note);
			// A current setup with no counterpart in the well setup counts as changed.
			if (secondSetup == null)
			{
				return true;
			}

			// With these settings only content differs: comments, whitespace, declarations, child
			// order, processing instructions and namespace prefixes are ignored.
			XmlDiffPatch.XmlDiff xmlDiff = new XmlDiffPatch.XmlDiff();
			xmlDiff.IgnoreComments = true;
			xmlDiff.IgnoreWhitespace = true;
			xmlDiff.IgnoreXmlDecl = true;
			xmlDiff.IgnoreChildOrder = true;
			xmlDiff.IgnorePI = true;
			xmlDiff.IgnorePrefixes = true;
			bool isEqual = xmlDiff.Compare(firstSetup.ToXMLElement(),
				secondSetup.ToXMLElement());

			return !isEqual;
		}

		#endregion

		#region WellAnalysisStatistics
		/// <summary>
		///
		/// </summary>
		/// <param name="wellNr"></param>
		/// <returns></returns>
		public int NrWellAnalysisResult(int wellNr)
		{
			// Gives the number of stored results for the well, or 0 when the well is inactive or
			// has no entry.
			if (!IsActiveWell(wellNr)) return 0;
			
			int i = 0;

			foreach (WellAnalysisMethodResults wamr in FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
			{
				if (wamr.WellNr == WellNrToWellName(wellNr))
				{
					return wamr.WellAnalysisMethodResultCollection.Count;
				}
				i++;
			}
			return 0;
		}

		#endregion

		#endregion

		#region PyroSmart functionality

		/// <summary>
		///
		/// </summary>
		public int NrColumns
		{
			get
			{
				// The 24-well layout is checked first, so it wins if both are set. With neither
				// set, the getter throws.
				if (this.PyroSmartDO.Run.PlateLayout.__PlateLayout_24Wells != null)
				{
					return this.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns;
				}
				if (this.PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells != null)
				{
					return this.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Columns;
				}
				throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
			}
		}

		/// <summary>
		///
		/// </summary>
		public int NrRows
		{
			get
			{
				if (this.PyroSmartDO.Run.PlateLayout.__PlateLayout_24Wells != null)
				{
					return this.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows;
				}
				if (this.PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells != null)
				{
					return this.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Rows;
				}
				throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
			}
		}

		/// <summary>
		///
		/// </summary>
		public int NrWells
		{
			// Computed from the format through the utility, not from the rows and columns stored
			// in the layout.
			get { return Sellezo.PyroSmart.Utils.PlateFormat.NrRows(PlateFormat) * Sellezo.PyroSmart.Utils.PlateFormat.NrColumns(PlateFormat); }
		}

		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		public string WellNrToWellName(int wellNr)
		{
			// The run's per-well data is looked up by this name, and the plate format decides how
			// numbers map to names.
			return Sellezo.PyroSmart.Utils.PlateFormat.WellName(PlateFormat, wellNr);
		}

		/// <summary>
		///
		/// </summary>
		public PlateFormats PlateFormat
		{
			get
			{
				if (this.PyroSmartDO.Run.PlateLayout.__PlateLayout_24Wells != null) { return PlateFormats.Format_24Wells; }
				if (this.PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells != null) { return PlateFormats.Format_96Wells; }
				throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
			}
		}

		#endregion


		#region Pyret And Pririra ID instrument stuff
		private string GeneratePyretRunInstruction()
		{
			IInstrumentSetup instrumentSetupBO = this.GetInstrumentSetup();
			// Only a Pyret instrument with a 24-well plate gets an instruction. Everything else
			// gets an empty string, which the setter turns into no stored instruction.
			if (instrumentSetupBO == null || instrumentSetupBO.InstrumentType != Instrument.SystemType.Pyret)
			{
				return String.Empty;
			}
			if (instrumentSetupBO.InstrumentType == Instrument.SystemType.Pyret && this.PlateFormat != PlateFormats.Format_24Wells)
			{
				return String.Empty;
			}

			IWellSetup wellSetup;
			StringWriter writer = new StringWriter();
			// A version outside 1 to 3 writes no version line and fails the debug assertion in
			// debug builds.
			if (m_InstrumentVersion == 1)
			{
				writer.WriteLine("Version 0.1");
			}
			else if (m_InstrumentVersion == 2)
			{
				writer.WriteLine("Version 0.2");
			}
			else if (m_InstrumentVersion == 3)
			{
				writer.WriteLine("Version 0.3");
			}
			else
            {
				System.Diagnostics.Debug.Assert(m_InstrumentVersion >= 1 && m_InstrumentVersion <= 3);
			}


			// These fixed header lines are written for every version.
			writer.WriteLine("Type 0");
			writer.WriteLine("Extern Foobar");
			writer.WriteLine("Instrument Pyret");
			// XmlConvert writes numbers in invariant XML form, so the text does not depend on the
			// current culture.
			writer.WriteLine("MixerSpeed " + XmlConvert.ToString(instrumentSetupBO.MixerSpeed));
			writer.WriteLine("MixerSpeedDeviation " + XmlConvert.ToString(instrumentSetupBO.MixerSpeedDiff));
			writer.WriteLine("BlockTemperature " + XmlConvert.ToString(instrumentSetupBO.BlockTemperature));
			writer.WriteLine("BlockTemperatureDeviation " + XmlConvert.ToString(instrumentSetupBO.BlockTemperatureDiff));
			writer.WriteLine("CycleTime " + XmlConvert.ToString(instrumentSetupBO.CycleTime));

			// Versions 2 and 3 add the fan, lid and cooling lines; only version 3 adds the
			// stop-lid line.
			if (m_InstrumentVersion > 1 && instrumentSetupBO != null)
			{
				writer.WriteLine("FanSpeed " + XmlConvert.ToString(instrumentSetupBO.FanSpeed));
				writer.WriteLine("ProcessChamberLidTemperature " + XmlConvert.ToString(instrumentSetupBO.ProcessChamberLidTemperature));
				writer.WriteLine("ProcessChamberLidTemperatureDeviation " + XmlConvert.ToString(instrumentSetupBO.ProcessChamberLidTemperatureDiff));
                writer.WriteLine("StartCoolingTemperature " + XmlConvert.ToString(instrumentSetupBO.StartCoolingTemperature));
				writer.WriteLine("CoolingTemperature " + XmlConvert.ToString(instrumentSetupBO.CoolingTemperature));
				writer.WriteLine("CoolingTemperatureDeviation " + XmlConvert.ToString(instrumentSetupBO.CoolingTemperatureDiff));
			}
			if (m_InstrumentVersion > 2 && instrumentSetupBO != null)
			{
				writer.WriteLine("StopProcessChamberLidTemperature " + XmlConvert.ToString(instrumentSetupBO.StopProcessChamberLidTemperature));
			}

			// With ESFlag set, the text gains a priming block for sink "es", then one running
			// block that pulses "e" into each active well and one that pulses "s".
			if (instrumentSetupBO.ESFlag)
			{
				writer.WriteLine("Title Priming");
				writer.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetupBO.ReagentPrimingPressure));
				writer.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetupBO.ReagentPrimingPressureDiff));
				writer.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetupBO.ReagentPrimingTime));
				writer.WriteLine("Well sink es");
				writer.WriteLine("run");

				writer.WriteLine("Title Running");
				writer.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetupBO.ReagentPressure));
				writer.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetupBO.ReagentPressureDiff));
				writer.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetupBO.EnzymemixPulseTime));
				// Wells are visited row by row over 3 rows of 8, with wellNr = i * 8 + j, so i =
				// 1, j = 2 gives well 10. Only active wells get a line.
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						int wellNr = i * 8 + j;
						if (this.IsActiveWell(wellNr))
						{
							writer.WriteLine("Well " + WellNrToWellName(wellNr) + " e");
						}
					}
				}
				writer.WriteLine("run");
				writer.WriteLine("Title Running");
				writer.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetupBO.SubstratePulseTime));
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						int wellNr = i * 8 + j;
						if (this.IsActiveWell(wellNr))
						{
							writer.WriteLine("Well " + WellNrToWellName(wellNr) + " s");
						}
					}
				}
				writer.WriteLine("run");
			}
			// The nucleotide priming and running blocks are always written. Each active well's
			// line carries its setup's dispensation order in lower case, so "ACGT" becomes "acgt".
			writer.WriteLine("Title Priming");
			writer.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetupBO.NucleotidePrimingPressure));
			writer.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetupBO.NucleotidePrimingPressureDiff));
			writer.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetupBO.NucleotidePrimingTime));
			writer.WriteLine("Well sink acgt");
			writer.WriteLine("run");
			writer.WriteLine("Title Running");
			writer.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetupBO.NucleotidePressure));
			writer.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetupBO.NucleotidePressureDiff));
			writer.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetupBO.NucleotidePulseTime));
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					int wellNr = i * 8 + j;
					if (this.IsActiveWell(wellNr))
					{
						// Each active well is expected to have a setup here, since its
						// dispensation order is read directly.
						wellSetup = this.GetWellSetup(wellNr);
						string dispensationOrder = wellSetup.DispensationOrder;
						writer.WriteLine("Well " + WellNrToWellName(wellNr) + " " +
							dispensationOrder.ToLower());
					}
				}
			}
			writer.WriteLine("run");
			// Closing a StringWriter keeps the text it collected, so ToString still returns it.
			writer.Close();
			return writer.ToString();
		}
		/// <summary>
		///
		/// </summary>
		public string RunInstruction
		{
			get
			{
				// GetInstrumentSetup builds a new object on each call. Only a Pyret run has an
				// instruction, and a missing stored one is generated on first read.
				if (@GetInstrumentSetup() != null && @GetInstrumentSetup().InstrumentType == Instrument.SystemType.Pyret)
				{
					if (this.PyroSmartDO.Run.RunSetup.__RunInstruction == null)
					{
						this.RunInstruction = this.GeneratePyretRunInstruction();
					}
					// Generation can give an empty string, which the setter stores as no
					// instruction, so the stored instruction is checked for null again.
					if (this.PyroSmartDO.Run.RunSetup.__RunInstruction == null)
					{
						return String.Empty;
					}
					return this.PyroSmartDO.Run.RunSetup.RunInstruction.PyretRunInstruction.Instruction;
				}
				return String.Empty;
			}
			private set
			{
				// An empty instruction clears the stored instruction, so a run that is not a
				// Pyret run stores none.
				if (String.IsNullOrEmpty(value))
				{
					this.PyroSmartDO.Run.RunSetup.RunInstruction = null;
				}
				else
				{
					// A non-empty value is stored only for a Pyret run; in any other run the
					// instruction is removed.
					if (@GetInstrumentSetup() != null && @GetInstrumentSetup().InstrumentType == Instrument.SystemType.Pyret)
					{
						this.PyroSmartDO.Run.RunSetup.RunInstruction.PyretRunInstruction.Instruction = value;
					}
					else
					{
						this.PyroSmartDO.Run.RunSetup.RunInstruction = null;
					}
				}
			}
		}
		#endregion
		
		#region IRunData Members

		/// <summary>
		///  function
		/// </summary>
		public RunState State
		{
			get
			{
				// The state is asked from the service on every read, not kept in a field.
				CRun run = FA.PyroSmartDO.Run;
				return RunServices.GetState(ref run);
			}
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="instrumentName"></param>
		/// <param name="serialNumber"></param>
		/// <param name="ipNumber"></param>
		/// <param name="instrumentType"></param>
		public void Start(String instrumentName, String serialNumber, String ipNumber, Instrument.SystemType instrumentType)
		{
			// 96 slots cover the larger of the two formats, so any plate well number can index the
			// array; only active wells get a list.
			this._intensityDataCache = new List<decimal>[96];

			this._timeStampsCache = new List<long>(0);
			foreach (int activeWellNr in GetActiveWells())
			{
				this._intensityDataCache[activeWellNr] = new List<decimal>(0);
			}

			CRun run = FA.PyroSmartDO.Run;
            // Creates new run data stamped with the current time and the instrument's identity,
            // then marks the run DoingRun so that AddIntensities writes to the caches.
            RunDataServices.CreateNewRunData(ref run, instrumentName, serialNumber, ipNumber, instrumentType, DateTime.Now);
			RunServices.SetStatus(ref run, RunState.DoingRun);
			// Records the version of the application writing the run data.
			run.RunData.Major = ApplicationInfo.MajorVersion;
			run.RunData.Minor = ApplicationInfo.MinorVersion;
			run.RunData.Build = ApplicationInfo.BuildVersion;
			run.RunData.Revision = ApplicationInfo.RevisionVersion;
		}

		/// <summary>
		///
		/// </summary>
		public void Finish()
		{
			// Passing 0 makes the end date the current time.
			Finish(0);
		}


		/// <summary>
		///
		/// </summary>
		public void Finish(uint timestamp)
		{
			CRun run = FA.PyroSmartDO.Run;
			// Once the status is Finished, reads that depend on State use the stored run data, not
			// the caches.
			RunServices.SetStatus(ref run, RunState.Finished);
			CRunData runData = FA.PyroSmartDO.Run.RunData;
			// Needs the caches that Start created in this object. They are set to null below, so a
			// second call would dereference null.
			RunDataServices.SetTimeStampData(ref runData, this._timeStampsCache.ToArray());

			// Remove dispensations caused by timestamp alignment in SerialCommunicationLayer.CSerialCommM20
			long rundataEndTime = -1;
			// rundataEndTime becomes the largest cached timestamp, or stays -1 when no frame was
			// recorded; {0, 400, 300} gives 400.
			if (this._timeStampsCache.Count > 0)
			{
				foreach (long timestamp_tempIterator in this._timeStampsCache)
				{
					if (timestamp_tempIterator > rundataEndTime)
					{
						rundataEndTime = timestamp_tempIterator;
					}
				}
			}
			RunDataServices.RemoveDispensations(ref runData, rundataEndTime);


            int[] wells = GetActiveWells();
			foreach (int wellnr in wells)
			{
				// Each active well's cached list is stored as that well's intensity data under its
				// name.
				RunDataServices.SetIntensityData(ref runData, this._intensityDataCache[wellnr].ToArray(), WellNrToWellName(wellnr));
			}
			this._intensityDataCache = null;
			this._timeStampsCache = null;

			System.DateTime tmp = this.StartDate;
			// A nonzero timestamp counts as milliseconds after StartDate, and one millisecond is
			// 10,000 ticks. So 5000 gives StartDate plus 50,000,000 ticks, which is five seconds.
			if (timestamp > 0)
			{
				runData.EndDate = Sellezo.PyroSmart.Utils.StringDate.ToString(new System.DateTime(this.StartDate.Ticks + timestamp * 10000));
			}
			else
			{
				runData.EndDate = Sellezo.PyroSmart.Utils.StringDate.ToString(DateTime.Now);
			}
		}

		/// <summary>
		/// 
		/// <seealso cref="DateTime"/>
		/// </summary>
		public DateTime StartDate
		{
			// The dates are stored as strings and parsed by StringDate on every read.
			get { return StringDate.ToDate(FA.PyroSmartDO.Run.RunData.StartDate); }
		}


		/// <summary>
		///
		/// <seealso cref="RunTerminated"/>
		/// </summary>
		public DateTime EndDate
		{
			get { return StringDate.ToDate(FA.PyroSmartDO.Run.RunData.EndDate); }
		}

		/// <summary>
		/// 
		/// <seealso cref="RunTerminated"/>
		/// </summary>
		public RunTerminated Terminated
		{
			get { return RunDataServices.ToRunTerminated(FA.PyroSmartDO.Run.RunData.Termination); }
		}

		/// <summary>
		///
		/// </summary>
		public Instrument.SystemType InstrumentType
		{
			get { return RunDataServices.ToInstrumentType(FA.PyroSmartDO.Run.RunData.Instrument.InstrumentType); }
		}


		/// <summary>
		///
		/// </summary>
		public String InstrumentName
		{
			get { return FA.PyroSmartDO.Run.RunData.Instrument.Name; }
		}

		/// <summary>
		///
		/// </summary>
		public String SerialNumber
		{
			get { return FA.PyroSmartDO.Run.RunData.Instrument.SerialNumber; }
		}

		/// <summary>
		///
		/// </summary>
		public String IPNumber
		{
			get { return FA.PyroSmartDO.Run.RunData.Instrument.IPNumber; }
		}

		#endregion 
	}
}
