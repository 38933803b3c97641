using System;
using TorvaDor.Connection;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The controller's internet connection.
    /// </summary>
    public interface ILinkParameterControllerInternetSettings : ILinkParameter
    {
        event EventHandler<EventArgs> ConnectionLost;
        bool IsReconnectSupported { get; }
        void ReconnectLink();
        IAsyncResult BeginReconnectLink(AsyncCallback callback, object state);
        IAsyncResult BeginReconnectLink(AsyncCallback callback);
        void EndReconnectLink(IAsyncResult asyncResult);
        ITCPCommunicator Communicator { get; set; }
    }
}
