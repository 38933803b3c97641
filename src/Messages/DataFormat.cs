/*
 * Data encoding as a uint: binary (0), text (1) or JSON (2).
 */
namespace Messages
{
    internal enum DataFormat : uint
    {
        Binary = 0u,
        Text = 1u,
        Json = 2u
    }
}
