namespace Logging
{
    /// <summary>
    /// An event that can be logged; the events are the fields of LogEvents.
    /// </summary>
    internal class LogEvent
    {
    }
}
