/*
 * Eleven feature values, each a separate power of two from 1 to 0x400, so they can be OR-ed
 * together without overlap.
 */
namespace Messages
{
    internal enum FeatureFlags : uint
    {
        Flag1 = 1u,
        Flag2 = 2u,
        Flag3 = 4u,
        Flag4 = 8u,
        Flag5 = 0x10u,
        Flag6 = 0x20u,
        Flag7 = 0x40u,
        Flag8 = 0x80u,
        Flag9 = 0x100u,
        Flag10 = 0x200u,
        Flag11 = 0x400u
    }
}
