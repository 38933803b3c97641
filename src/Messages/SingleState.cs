/*
 * Integer enum with a single member, Default, whose value is 0.
 */
namespace Messages
{
    internal enum SingleState : int
    {
        Default
    }
}
