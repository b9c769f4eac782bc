namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Sort order enum.
    /// </summary>
    public enum SortOrder
    {
        /// <summary>
        /// Only two directions; no unsorted value exists.
        /// </summary>
        Increasing,
        Decreasing
    }
}
