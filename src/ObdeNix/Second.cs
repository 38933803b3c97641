/*
 * Declares three values, S1, S5 and S10, numbered 0 to 2.
 */
namespace ObdeNix
{
    public enum Second
    {
        S1,
        S5,
        S10,
    }
}
