/*
 * Polarity as a uint: Neutral is 0, Positive is 1 and Negative is 3; the value 2 has no member.
 */
namespace Messages
{
    internal enum Polarity : uint
    {
        Neutral = 0u,
        Positive = 1u,
        Negative = 3u
    }
}
