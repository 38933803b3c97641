/*
 * Disabled (0) or enabled (1) state, stored as an unsigned integer.
 */
namespace Messages
{
    internal enum EnabledState : uint
    {
        Disabled,
        Enabled = 1u
    }
}
