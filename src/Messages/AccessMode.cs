/*
 * Read, write or read-write access mode, stored as an unsigned 32-bit value.
 */
namespace Messages
{
    internal enum AccessMode : uint
    {
        Read = 0u,
        Write = 1u,
        ReadWrite = 2u
    }
}
