namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Sequence direction enum.
    /// </summary>
    public enum SequenceDirection 
    {  
        /// <summary>
        /// Unknown is returned when no direction source is found; Unresolvable is a separate case.
        /// </summary>
        Unknown,
        Forward,
        Reverse,
        Unresolvable
    }
}
