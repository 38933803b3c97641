namespace TorvaDor.Connection
{
    /// <summary>
    /// A parameter of a link the application may carry itself, through its own communicator.
    /// </summary>
    public interface IConnectionParameterExternalSettings : IConnectionParameter
    {
        ICommunicator Communicator { get; set; }
    }
}
