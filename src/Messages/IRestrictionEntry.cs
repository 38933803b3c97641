/*
 * Named restriction with an identifier and lower and upper bound values.
 */
namespace Messages
{
    internal interface IRestrictionEntry
    {
        int Id { get; }

        string Name { get; }

        ValueWrapper Lower { get; }

        ValueWrapper Upper { get; }
    }
}
