namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A link over which correction data reaches the receiver.
    /// </summary>
    public interface ILinkParameter
    {
        LinkParameterType Type { get; }
    }
}
