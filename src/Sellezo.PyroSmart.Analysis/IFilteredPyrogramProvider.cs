using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Provides Filtered Intensity Values
    /// </summary>
    public interface IFilteredPyrogramProvider
    {
        /// <summary>
        /// Returns the filtered intensities from the run
        /// </summary>
        double[] FilteredIntensities { get; }

        /// <summary>
        /// Noise value taken from execution step
        /// </summary>
        double NoiseValue { get;}

        /// <summary>
        /// Baseline drift values.
        /// </summary>
        Histogram BaselineDriftValues { get; }
    }
}
