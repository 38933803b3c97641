namespace TorvaDor.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// State of an RTX quick start.
    /// </summary>
    public enum RtxInitializationState
    {
        Uninitialized
    }
}
