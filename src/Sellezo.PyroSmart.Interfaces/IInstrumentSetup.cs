using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The settings a run gives its instrument; the run instruction of a 24-well (Pyret)
    /// instrument is written from them.
    /// </summary>
    public interface IInstrumentSetup : IPyroSmartBO, IPyroSmart
    {
        SystemType InstrumentType { get; }

        decimal MixerSpeed { get; }
        decimal MixerSpeedDiff { get; }
        decimal BlockTemperature { get; }
        decimal BlockTemperatureDiff { get; }
        int CycleTime { get; }
        int FanSpeed { get; }
        decimal ProcessChamberLidTemperature { get; }
        decimal ProcessChamberLidTemperatureDiff { get; }
        decimal StopProcessChamberLidTemperature { get; }
        decimal StartCoolingTemperature { get; }
        decimal CoolingTemperature { get; }
        decimal CoolingTemperatureDiff { get; }

        /// <summary>
        /// Whether enzyme and substrate are dispensed (primed and run) before the nucleotides.
        /// </summary>
        bool ESFlag { get; }
        int ReagentPrimingPressure { get; }
        int ReagentPrimingPressureDiff { get; }
        float ReagentPrimingTime { get; }
        int ReagentPressure { get; }
        int ReagentPressureDiff { get; }
        float EnzymemixPulseTime { get; }
        float SubstratePulseTime { get; }
        int NucleotidePrimingPressure { get; }
        int NucleotidePrimingPressureDiff { get; }
        float NucleotidePrimingTime { get; }
        int NucleotidePressure { get; }
        int NucleotidePressureDiff { get; }
        float NucleotidePulseTime { get; }
    }
}
