namespace TorvaDor.Connection
{
    /// <summary>
    /// One parameter of the connection settings.
    /// </summary>
    public interface IConnectionParameter
    {
        ConnectionParameterType Type { get; }
    }
}
