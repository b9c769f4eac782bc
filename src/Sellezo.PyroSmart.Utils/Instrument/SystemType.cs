namespace Sellezo.PyroSmart.Utils.Instrument
{
    /// <summary>Instrument type a run is made on.</summary>
    public enum SystemType { None, PririRaID, PririRaMD, PririRaQ24, Pyret }
}
