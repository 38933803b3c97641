namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// The battery of a GNSS base receiver.
    /// </summary>
    public interface IGnssBaseBattery : IBattery
    {
    }
}
