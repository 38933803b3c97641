/*
 * Lists the outcomes a connection attempt can report to its caller.
 */
namespace GARTEBEX.InstrumentControl
{
    public enum ConnectionResult
    {
        Success,
        Failed,
        FailedNotSupported,
        FailedInUse,
        FailedLowPower,
        Exist,
        LevelOver
    }
}
