namespace TorvaDor.Connection
{
    /// <summary>
    /// A communicator over a serial port.
    /// </summary>
    public interface ISerialCommunicator : ICommunicator
    {
    }
}
