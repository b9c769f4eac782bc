using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// One kind of environment data measured during a run, value by value with its timestamp.
    /// </summary>
    public interface IEnvironmentData
    {
        EnvironmentDataType EnvironmentDataType { get; }
        double[] SignalValues { get; }
        long[] TimeStamps { get; }
    }
}
