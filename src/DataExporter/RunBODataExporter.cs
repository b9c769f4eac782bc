using System;
using System.Collections.Generic;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Instrument = Sellezo.PyroSmart.Utils.Instrument;

namespace DataExporter
{
	/// <summary>
	/// PyroSmart derived RunBO class for data exporting utility
	/// </summary>
	public class RunBODataExporter : RunBO, IRunDataExporter
	{
		/// <summary>
		/// Default constructor for library RunBODataExporter class
		/// </summary>
		public RunBODataExporter()
        {
        }

		/// <summary>
		/// Parameterized constructor for library RunBODataExporter class
		/// </summary>
        /// <param name="plateFormats">Supported plate well formats</param>
		public RunBODataExporter(PlateFormats plateFormats) : base(plateFormats)
        {
        }

		/// <summary>
		/// Run state property accessor
		/// </summary>
		public new RunState State
        {
            get
            {
                // The run is read through a local because the service takes it by ref.
                CRun run = FA.PyroSmartDO.Run;
                return RunServices.GetState(ref run);
            }
            set
            {
                CRun run = FA.PyroSmartDO.Run;
                RunServices.SetStatus(ref run, value);
            }
        }

		/// <summary>
		/// IP number property accessor
		/// </summary>
        public new string IPNumber
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.IPNumber;
            }
            set
            {
                FA.PyroSmartDO.Run.RunData.Instrument.IPNumber = value;
            }
        }

		/// <summary>
		/// Instrument name property accessor
		/// </summary>
        public new string InstrumentName
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.Name;
            }
            set
            {
                FA.PyroSmartDO.Run.RunData.Instrument.Name = value;
            }
        }

		/// <summary>
		/// Serial number property accessor
		/// </summary>
        public new string SerialNumber
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.SerialNumber;
            }
            set
            {
                FA.PyroSmartDO.Run.RunData.Instrument.SerialNumber = value;
            }
        }

		/// <summary>
		/// Instrument type property accessor
		/// </summary>
        public new Instrument.SystemType InstrumentType
        {
            // The stored instrument type is converted to the SystemType enum on every read.
            get
            {
                return RunDataServices.ToInstrumentType(FA.PyroSmartDO.Run.RunData.Instrument.InstrumentType);
            }
            set
            {
                FA.PyroSmartDO.Run.RunData.Instrument.InstrumentType = RunDataServices.ToInstrumentType(value);
            }
        }

		/// <summary>
		/// Run start date property accessor
		/// </summary>
        public new DateTime StartDate
        {
            get
            {
                // Convert.ToDateTime parses with the current culture and shifts the stored offset
                // into local time; a null string gives DateTime.MinValue.
                DateTime sd = Convert.ToDateTime(FA.PyroSmartDO.Run.RunData.StartDate);
                return sd;
            }
            set
            {
                DateTime sd = value;
                // Stored as text with a 24-hour clock, hours without a leading zero, and a
                // "+hh:mm" offset, so the getter can parse it back.
                FA.PyroSmartDO.Run.RunData.StartDate = sd.ToString("yyyy-MM-dd H:mm:ss zzz");
            }
        }

		/// <summary>
		/// Run end date property accessor
		/// </summary>
        public new DateTime EndDate
        {
            get
            {
                DateTime ed = Convert.ToDateTime(FA.PyroSmartDO.Run.RunData.EndDate);
                return ed;
            }
            set
            {
                DateTime ed = value;
                // Uses the same text format as StartDate so both dates parse the same way.
                FA.PyroSmartDO.Run.RunData.EndDate = ed.ToString("yyyy-MM-dd H:mm:ss zzz");
            }
        }

		/// <summary>
		/// Run information property accessor
		/// </summary>
        public new string RunInfo
        {
            get
            {
                return FA.PyroSmartDO.Run.Note;
            }
            set
            {
                FA.PyroSmartDO.Run.Note = value;
            }
        }

		/// <summary>
		/// Saves the run to path through the exporter's file accessor, which first checks the free
		/// disk space.
		/// </summary>
		public new bool Save(string path)
		{
			return new PyroSmartFADataExporter(FA.PyroSmartDO).Save(path);
		}

		/// <summary>
		/// Insert instrument data for new run
		/// </summary>
        /// <param name="instrumentName">Instrument name</param>
        /// <param name="serialNumber">Instrument serial number</param>
        /// <param name="ipNumber">Instrument IP number</param>
        /// <param name="instrumentType">System type</param>
        public void InsertInstrumentData(string instrumentName,
                                         string serialNumber,
                                         string ipNumber,
                                         Instrument.SystemType instrumentType)
        {
			// Resets the per-run caches: the signal array has 96 slots indexed by well number, and
			// only active wells get a list, so inactive slots stay null.
			_intensityDataCache = new List<decimal>[96];
			_timeStampsCache = new List<long>();
			// Any well index returned here must be below 96, or the assignment throws.
			foreach (int index in GetActiveWells())
				_intensityDataCache[index] = new List<decimal>();

			// The run is passed by ref so the service can fill in or replace it; the version
			// stamps below must follow the call so they land on the RunData it creates.
			CRun run = FA.PyroSmartDO.Run;
			// The run's creation time is the local clock at the moment of this call.
			RunDataServices.CreateNewRunData(ref run, instrumentName, serialNumber, ipNumber, instrumentType, System.DateTime.Now);
			run.RunData.Major = ApplicationInfo.MajorVersion;
			run.RunData.Minor = ApplicationInfo.MinorVersion;
			run.RunData.Build = ApplicationInfo.BuildVersion;
			run.RunData.Revision = ApplicationInfo.RevisionVersion;
        }

    }

}
