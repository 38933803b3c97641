/*
 * Seven module values from 1 through 0x40, each a separate power of two.
 */
namespace Messages
{
    internal enum ModuleFlags : uint
    {
        Module1 = 1u,
        Module2 = 2u,
        Module3 = 4u,
        Module4 = 8u,
        Module5 = 0x10u,
        Module6 = 0x20u,
        Module7 = 0x40u
    }
}
