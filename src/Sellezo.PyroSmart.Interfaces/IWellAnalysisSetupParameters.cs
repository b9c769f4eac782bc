namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// Parameters every analysis setup has.
    /// </summary>
    public interface IWellAnalysisSetupParameters
    {
        decimal APeakReductionFactor { get; set; }
        decimal RLUCutOffCheckValue { get; set; }
        decimal RLUCutOffFailedValue { get; set; }
        string Note { get; set; }

        /// <summary>
        /// Sets every parameter to its default, for the dispensation order already set.
        /// </summary>
        void ToDefault();
        void SetDispOrder(string dispOrder);
        string GetDispOrder();
    }
}
