using System;
using System.Collections;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// A run: its plate of wells with their well setups and instrument setup, the data measured on
    /// the instrument, and the analysis setups and results of its wells. Wells are numbered from
    /// 0, row by row.
    /// </summary>
    public interface IRun : IPyroSmartBO, IPyroSmart, IRunData
    {
        /// <summary>
        /// A new run with copies of this run's setup and run info, without run data or results.
        /// </summary>
        IRun CopyRunSetupAndRunInfoToNewRun();

        PlateFormats PlateFormat { get; }
        int NrWells { get; }
        int[] GetActiveWells();

        bool SetWellSetup(IWellSetup wellSetup, int wellNr);
        IWellSetup GetWellSetup(int wellNr);
        bool SetInstrumentSetup(IInstrumentSetup instrumentSetup);

        /// <summary>
        /// The text instruction a 24-well (Pyret) instrument runs; empty for other runs.
        /// </summary>
        string RunInstruction { get; }

        string ReagentID { get; set; }
        string Barcode { get; set; }
        string PlateID { get; set; }
        void SetWellInfoNote(string note, int wellNr);
        void SetWellInfoSampleNote(string sampleNote, int wellNr);

        /// <summary>
        /// One picture: the intensities indexed by well number, of which those of the active wells
        /// are kept.
        /// </summary>
        void AddIntensities(ArrayList wellIntensities, long timeStamp);
        void AddDispensation(char substance, long timeStamp, int wellNr);
        void AddEnvironmentData(EnvironmentDataType type, long timeStamp, double signalValue);
        void AddEvent(string message, long timeStamp, EventType type, EventSeverity severity);

        IWellData GetWellData(int wellNr);
        double[] GetSignalValues(int wellNr);
        void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double sSignalValue, double sPeakArea, double sPeakWidth, double sSignalToNoise, double esNoise);

        /// <summary>
        /// The well's current analysis setup of this type and version, else the one of its well
        /// setup, which then becomes the current one; note gets the current setup's note.
        /// </summary>
        IWellAnalysisSetup GetWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note);
        IWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(int wellNr, string type, int major, int minor, ref string note);
        void SetCurrentWellAnalysisSetup(IWellAnalysisSetup setup, int wellNr, string note);
        void AddWellAnalysisResult(int wellNr, IWellAnalysisResult wellAnalysisResult);
        IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr, string type, int major, int minor);
    }
}
