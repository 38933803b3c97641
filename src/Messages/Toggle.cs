/*
 * Integer on/off switch, where Off is 0 and On is 1.
 */
namespace Messages
{
    internal enum Toggle : int
    {
        Off,
        On = 1
    }
}
