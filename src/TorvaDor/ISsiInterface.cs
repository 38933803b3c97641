namespace TorvaDor
{
    /// <summary>
    /// A feature a sensor offers; each reports the interface type it stands for.
    /// </summary>
    public interface ISsiInterface
    {
        InterfaceType InterfaceType { get; }
    }
}
