/*
 * Read-only channel entry that exposes a number, a label and a region item.
 */
namespace Messages
{
    internal interface IChannelEntry
    {
        int Number { get; }

        string Label { get; }

        TypedItem Region { get; }
    }
}
