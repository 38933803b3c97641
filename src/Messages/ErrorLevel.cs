/*
 * Byte error severity, rising from None (0) to Fatal (5).
 */
namespace Messages
{
    internal enum ErrorLevel : byte
    {
        None,
        Minor = 1,
        Moderate = 2,
        Major = 3,
        Severe = 4,
        Fatal = 5
    }
}
