/*
 * Retry policy: no retry (0), retry once (1) or always retry (2).
 */
namespace Messages
{
    internal enum RetryPolicy : uint
    {
        NoRetry,
        RetryOnce = 1u,
        RetryAlways = 2u
    }
}
