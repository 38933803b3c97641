/*
 * Item with a read-only description and a settable parent, so items can be linked into a chain.
 */
namespace Messages
{
    internal interface IDescribable
    {
        string Description { get; }
        IDescribable Parent { get; set; }
    }
}
