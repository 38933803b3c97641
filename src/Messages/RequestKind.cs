/*
 * Request kinds as a uint: Query is 0, and Set, Get, Reset and Run take the values 1 through 4.
 */
namespace Messages
{
    internal enum RequestKind : uint
    {
        Query,
        Set = 1u,
        Get = 2u,
        Reset = 3u,
        Run = 4u
    }
}
