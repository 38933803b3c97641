namespace TorvaDor
{
    /// <summary>
    /// The licensing scheme of the driver host; the default (0) is the one chosen when none is set.
    /// </summary>
    public enum LicensingMode
    {
        V2_2 = 1,
        V2_3
    }
}
