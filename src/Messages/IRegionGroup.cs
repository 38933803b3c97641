/*
 * Read-only region group that exposes an identifier, a name and an array of band groups.
 */
namespace Messages
{
    internal interface IRegionGroup
    {
        int Id { get; }

        string Name { get; }

        IBandGroup[] Bands { get; }
    }
}
