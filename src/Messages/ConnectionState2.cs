/*
 * Byte connection state, where Disconnected is 0 and Connected is 1.
 */
namespace Messages
{
    internal enum ConnectionState2 : byte
    {
        Disconnected,
        Connected = 1
    }
}
