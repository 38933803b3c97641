/*
 * Byte option enum with a single member, Enabled, whose value is 1.
 */
namespace Messages
{
    internal enum SimpleOption : byte
    {
        Enabled = 1
    }
}
