namespace TorvaDor.Connection
{
    public interface ITCPCommunicator : ICommunicator
    {
    }
}
