/*
 * Orientation as a uint: portrait (0), landscape (1) or automatic (2).
 */
namespace Messages
{
    internal enum Orientation : uint
    {
        Portrait = 0u,
        Landscape = 1u,
        Auto = 2u
    }
}
