/*
 * Visibility as a uint, where Hidden is 0 and Visible is 1.
 */
namespace Messages
{
    internal enum VisibilityState : uint
    {
        Hidden,
        Visible = 1u
    }
}
