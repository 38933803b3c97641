using System;

namespace TorvaDor.Connection
{
    /// <summary>
    /// A byte link to the instrument: received bytes go to MessageReceived, bytes to send are
    /// pushed.
    /// </summary>
    public interface ICommunicator
    {
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        EventHandler<MessageReceivedArgs> MessageReceived { get; set; }

        bool Connect();

        bool CancelConnect();

        bool Disconnect();

        void PushMessage(byte[] message);
    }
}
