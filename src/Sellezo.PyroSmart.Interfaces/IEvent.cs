using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// An event logged during a run.
    /// </summary>
    public interface IEvent
    {
        string Message { get; }
        long TimeStamp { get; }
        EventType Type { get; }
        EventSeverity Severity { get; }
    }
}
