/*
 * Integer selection modes named Zero through Four for the values 0 through 4.
 */
namespace Messages
{
    internal enum SelectionMode : int
    {
        Zero,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4
    }
}
