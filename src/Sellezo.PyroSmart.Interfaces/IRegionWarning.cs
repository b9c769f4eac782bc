using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// A warning of an analysis result; RegionIndex is null for a warning of the whole well.
    /// </summary>
    public interface IRegionWarning
    {
        int? RegionIndex { get; }
        string Message { get; }
        WarningSeverity Severity { get; }
        WarningType Type { get; }
    }
}
