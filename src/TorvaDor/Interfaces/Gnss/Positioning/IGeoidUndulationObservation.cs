namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Separation between geoid and ellipsoid at the position, with the geoid model used.
    /// </summary>
    public interface IGeoidUndulationObservation : IObservation
    {
        double Deviation { get; }
        string GeoidModel { get; }
    }
}
