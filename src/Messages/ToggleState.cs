/*
 * Unsigned on/off state, where Off is 0 and On is 1.
 */
namespace Messages
{
    internal enum ToggleState : uint
    {
        Off = 0u,
        On = 1u
    }
}
