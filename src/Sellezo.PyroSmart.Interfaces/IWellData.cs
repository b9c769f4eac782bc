namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The pyrogram of a well: intensities with their timestamps, and the dispensations with their
    /// moments. The plain order and moments may be preceded by an enzyme (E) and a substrate (S)
    /// dispensation, E first.
    /// </summary>
    public interface IWellData
    {
        double[] GetInstensities();
        int[] GetIntensityTimestamps();

        /// <summary>
        /// The dispensation order with the E and S dispensations in front.
        /// </summary>
        string GetDispensationOrder();
        int[] GetDispensationMoments();
        int? GetEDispensationMoment();
        int? GetSDispensationMoment();
        string GetDispensationOrderWithoutES();
        int[] GetDispensationMomentsWithoutES();
    }
}
