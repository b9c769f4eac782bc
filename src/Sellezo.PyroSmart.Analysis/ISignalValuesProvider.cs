using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Defines a class that provides a histogram of adjusted signal values
    /// </summary>
    public interface ISignalValuesProvider
    {
        /// <summary>
        /// Returns the histogram containing a list of adjusted signal values.
        /// </summary>
        Histogram SignalValues {get;}
    }
}
