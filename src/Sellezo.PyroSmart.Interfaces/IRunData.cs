using System;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The life of a run on an instrument: started, then finished, with the instrument it ran on.
    /// </summary>
    public interface IRunData
    {
        RunState State { get; }

        void Start(string instrumentName, string serialNumber, string ipNumber, SystemType instrumentType);

        void Finish();

        /// <summary>
        /// Finishes the run; a timestamp above 0 (milliseconds after the start) sets the end date.
        /// </summary>
        void Finish(uint timestamp);

        DateTime StartDate { get; }
        DateTime EndDate { get; }
        RunTerminated Terminated { get; }
        SystemType InstrumentType { get; }
        string InstrumentName { get; }
        string SerialNumber { get; }
        string IPNumber { get; }
    }
}
