using System;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// A run info document. It has no name of its own (RunInfoBO gives an empty one), so it is
    /// not an IPyroSmart, which the factory would refuse to load without a name.
    /// </summary>
    public interface IRunInfo : IPyroSmartBO
    {
        string Name { get; set; }
        string CreatedBy { get; set; }
        DateTime CreatedDate { get; set; }
        string Note { get; set; }
    }
}
