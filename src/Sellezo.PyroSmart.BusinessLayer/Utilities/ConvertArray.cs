using System;

namespace Sellezo.PyroSmart.BusinessLayer.Utilities
{
    /// <summary>
    /// Converts the arrays of analysis setups to the types the analysis methods take.
    /// </summary>
    public static class ConvertArray
    {
        public static double[] ToDoubleArray(decimal[] values)
        {
            return Array.ConvertAll(values, value => (double)value);
        }
    }
}
