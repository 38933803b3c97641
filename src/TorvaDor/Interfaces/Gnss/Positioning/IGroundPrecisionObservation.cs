namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Precision of the ground point position.
    /// </summary>
    public interface IGroundPrecisionObservation : IPrecisionObservation
    {
    }
}
