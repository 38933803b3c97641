namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Alignment status of the inertial unit.
    /// </summary>
    public interface IIMUAlignmentStatusObservation : IObservation
    {
        IMUAlignmentStatus AlignmentStatus { get; }
    }
}
