using System;

namespace TorvaDor.Interfaces.Diagnostics
{
    /// <summary>
    /// Sends raw commands to the sensor and passes on the raw messages it sends.
    /// </summary>
    public interface ISsiDiagnostics : ISsiInterface
    {
        event EventHandler<RawMessageArgs> RawMessageReceived;

        void SendSetCommand(uint id, byte[] command, uint responseId);

        IAsyncResult BeginSendSetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback, object state);

        IAsyncResult BeginSendSetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback);

        void EndSendSetCommand(IAsyncResult asyncResult);

        byte[] SendGetCommand(uint id, byte[] command, uint responseId);

        IAsyncResult BeginSendGetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback, object state);

        IAsyncResult BeginSendGetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback);

        byte[] EndSendGetCommand(IAsyncResult asyncResult);
    }
}
