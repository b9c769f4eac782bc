using System;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// A run setup document. Like IRunInfo it has no name of its own, so it is not an IPyroSmart.
    /// </summary>
    public interface IRunSetup : IPyroSmartBO
    {
        string Name { get; set; }
        string CreatedBy { get; set; }
        DateTime CreatedDate { get; set; }
        string Note { get; set; }
    }
}
