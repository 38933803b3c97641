/*
 * Byte priority levels, rising from Low (0) to Critical (3).
 */
namespace Messages
{
    internal enum Priority : byte
    {
        Low,
        Normal = 1,
        High = 2,
        Critical = 3
    }
}
