namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// State of the xFill RTX correction bridging.
    /// </summary>
    public enum XFillRTXState
    {

    }
}
