/*
 * Byte power modes from Low (1) to Maximum (5); the value 0 has no member.
 */
namespace Messages
{
    internal enum PowerMode : byte
    {
        Low = 1,
        Medium = 2,
        High = 3,
        Boost = 4,
        Maximum = 5
    }
}
