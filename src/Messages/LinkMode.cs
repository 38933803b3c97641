/*
 * Three link modes numbered 1 to 3; the value 0 has no member.
 */
namespace Messages
{
    internal enum LinkMode : uint
    {
        Mode1 = 1u,
        Mode2 = 2u,
        Mode3 = 3u
    }
}
