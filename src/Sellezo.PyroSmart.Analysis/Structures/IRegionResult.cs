namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Describes a SequenceRegion
    /// </summary>
    public interface IRegionResult
    {
        /// <summary>
        /// The normalized result combination
        /// </summary>
        TheoreticalAlternative NormalizedResultCombination { get; set; }
        
        /// <summary>
        /// The un-normalized result combination
        /// </summary>
        TheoreticalAlternative ResultCombination{ get; set; }
    }
}
