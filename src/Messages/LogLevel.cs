/*
 * Log levels as a uint: Debug (0), Info (1) and Warning (2).
 */
namespace Messages
{
    internal enum LogLevel : uint
    {
        Debug = 0u,
        Info = 1u,
        Warning = 2u
    }
}
