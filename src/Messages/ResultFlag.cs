/*
 * Outcome as a uint, where Failure is 0 and Success is 1.
 */
namespace Messages
{
    internal enum ResultFlag : uint
    {
        Failure,
        Success = 1u
    }
}
