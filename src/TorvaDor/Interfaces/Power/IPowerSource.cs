namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// A source the sensor can draw power from.
    /// </summary>
    public interface IPowerSource
    {
        string Name { get; }

        PowerSourceType PowerSourceType { get; }
    }
}
