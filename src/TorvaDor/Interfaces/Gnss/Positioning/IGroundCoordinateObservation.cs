namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The position of the ground point below the antenna.
    /// </summary>
    public interface IGroundCoordinateObservation : ICoordinateObservation
    {
    }
}
