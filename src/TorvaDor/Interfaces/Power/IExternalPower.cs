namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// An external power supply.
    /// </summary>
    public interface IExternalPower : IPowerSource
    {
        ExternalPowerState State { get; }
    }
}
