namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Disturbance of the magnetic field at the receiver.
    /// </summary>
    public interface IMagneticDisturbanceObservation : IObservation
    {
        double MagneticDirectionDisturbance { get; }
        double MagneticStrengthDisturbance { get; }
    }
}
