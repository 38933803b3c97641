/*
 * Read-only band group that exposes an identifier, a name, restriction entries and channel
 * entries.
 */
namespace Messages
{
    internal interface IBandGroup
    {
        int Id { get; }

        string Name { get; }

        IRestrictionEntry[] Restrictions { get; }

        IChannelEntry[] Channels { get; }
    }
}
