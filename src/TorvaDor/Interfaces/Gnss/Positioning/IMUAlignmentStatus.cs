namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Alignment status of an inertial unit.
    /// </summary>
    public enum IMUAlignmentStatus
    {

    }
}
