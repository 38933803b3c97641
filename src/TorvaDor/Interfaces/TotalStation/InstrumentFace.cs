namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Telescope faces of a dual faced total station; Normal and Reverse name the same faces as Face1
    /// and Face2.
    /// </summary>
    public enum InstrumentFace
    {
        Face1,
        Face2,
        Normal = Face1,
        Reverse = Face2
    }
}
