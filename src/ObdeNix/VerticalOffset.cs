/*
 * Declares two values, T0 and H0, numbered 0 and 1.
 */
namespace ObdeNix
{
    public enum VerticalOffset
    {
        T0,
        H0
    }
}
