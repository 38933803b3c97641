namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The position of the update.
    /// </summary>
    public interface ICoordinateObservation : IObservation
    {
        Coordinates Coordinates { get; }
    }
}
