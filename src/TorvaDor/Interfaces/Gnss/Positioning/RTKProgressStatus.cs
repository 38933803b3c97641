namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Progress of the RTK solution.
    /// </summary>
    public enum RTKProgressStatus
    {
        RTKAvailable,
        RTXAvailable
    }
}
