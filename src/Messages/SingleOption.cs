/*
 * Byte enum with a single member, Only, whose value is 1.
 */
namespace Messages
{
    internal enum SingleOption : byte
    {
        Only = 1
    }
}
