using System;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// A named document. The factory names a loaded or saved one after its file and refuses one
    /// without a name.
    /// </summary>
    public interface IPyroSmart
    {
        string Name { get; set; }
        string CreatedBy { get; set; }
        DateTime CreatedDate { get; set; }
        string Note { get; set; }
    }
}
