/*
 * Shutdown style as a uint: immediate (0), graceful (1) or forced (2).
 */
namespace Messages
{
    internal enum ShutdownMode : uint
    {
        Immediate = 0u,
        Graceful = 1u,
        Forced = 2u
    }
}
