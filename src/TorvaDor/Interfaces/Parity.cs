namespace TorvaDor.Interfaces
{
    /// <summary>
    /// Parity of a serial line. The upper-case names are the older names of the same values.
    /// </summary>
    public enum Parity
    {
        None,
        Odd,
        Even,
        INVALID = None,
        ODD = Odd,
        EVEN = Even
    }
}
