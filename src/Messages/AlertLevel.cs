/*
 * Alert severity as an int, rising from Info (0) to Alarm (3).
 */
namespace Messages
{
    internal enum AlertLevel : int
    {
        Info,
        Notice = 1,
        Caution = 2,
        Alarm = 3
    }
}
