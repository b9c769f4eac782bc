using System;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace DataExporter
{
    /// <summary>
    /// export specific IRun object
    /// </summary>
    public interface IRunDataExporter : IRun, IPyroSmart, IRunData
    {
        /// <summary>
        /// ip number of the instrument.
        /// </summary>
        string IPNumber { get; set; }

        /// <summary>
        /// instrument name
        /// </summary>
        string InstrumentName { get; set; }
        /// <summary>
        /// serial number of the instrument
        /// </summary>
        string SerialNumber { get; set; }
        /// <summary>
        /// start date of the run
        /// </summary>
        DateTime StartDate { get; set; }
        /// <summary>
        /// end date or complete date of the run
        /// </summary>
        DateTime EndDate { get; set; }
        /// <summary>
        /// enum indicating the final state of the run. Aborted, Completed or Error
        /// </summary>
        RunState State { get; set; }
        /// <summary>
        /// dispose this object
        /// </summary>
        void Dispose();
        /// <summary>
        /// information about the run
        /// </summary>
        string RunInfo { get; set; }
        /// <summary>
        /// save the run to a run file
        /// </summary>
        bool Save(string path);
    }
}
