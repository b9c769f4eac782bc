namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Provides pyrogram time domain data
    /// </summary>
    public interface IRunDataProvider
    {
        /// <summary>
        /// Gets the dispensations indices
        /// </summary>
        int[] GetDispIndexes();
        
        /// <summary>
        /// Returns the light-intensity values of all dispensations of the pyrogram.
        /// </summary>
        double[] Intensities {get;}
        
        /// <summary>
        /// Returns the time stamps of all measurements of the pyrogram.
        /// </summary>
        int[] TimeStamps {get;}
        
        /// <summary>
        /// Returns the dispensation moments of all dispensations of the pyrogram
        /// </summary>
        int[] DispMoments {get;}
        
        /// <summary>
        /// Returns the dispensation order of the pyrogram.
        /// </summary>
        string DispOrder {get;}
    }
}
