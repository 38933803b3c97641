namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// Kinds of power sources.
    /// </summary>
    public enum PowerSourceType
    {
        InternalBattery,
        ExternalPower,
        GnssReceiverBattery,
        RadioBattery
    }
}
