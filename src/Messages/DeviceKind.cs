/*
 * Four device kinds numbered 1 to 4; the value 0 has no member.
 */
namespace Messages
{
    internal enum DeviceKind : uint
    {
        Kind1 = 1u,
        Kind2 = 2u,
        Kind3 = 3u,
        Kind4 = 4u
    }
}
