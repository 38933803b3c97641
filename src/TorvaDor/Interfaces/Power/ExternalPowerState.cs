namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// State of an external power supply. NotPresent is the older name of None; On, Operational and Plugged stand for Ok.
    /// </summary>
    public enum ExternalPowerState
    {
        None,
        Unknown,
        Ok,
        Critical,
        NotPresent = None,
        On = Ok,
        Operational = Ok,
        Plugged = Ok
    }
}
