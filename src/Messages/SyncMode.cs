/*
 * Synchronization mode as a uint: manual (0) or automatic (1).
 */
namespace Messages
{
    internal enum SyncMode : uint
    {
        Manual = 0u,
        Automatic = 1u
    }
}
