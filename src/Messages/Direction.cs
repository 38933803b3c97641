/*
 * Direction as a uint: input (0) or output (1).
 */
namespace Messages
{
    internal enum Direction : uint
    {
        Input = 0u,
        Output = 1u
    }
}
