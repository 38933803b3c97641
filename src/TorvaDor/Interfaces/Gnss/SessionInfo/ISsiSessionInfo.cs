using System;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.Interfaces.Gnss.SessionInfo
{
    /// <summary>
    /// Lists and deletes the logging sessions stored on the receiver.
    /// </summary>
    public interface ISsiSessionInfo : ISsiInterface
    {
        SessionListContainer ReadSessionList();
        IAsyncResult BeginReadSessionList(AsyncCallback callback, object state);
        IAsyncResult BeginReadSessionList(AsyncCallback callback);
        SessionListContainer EndReadSessionList(IAsyncResult asyncResult);
        void DeleteSession(ILogSessionName sessionName);
        IAsyncResult BeginDeleteSession(ILogSessionName sessionName, AsyncCallback callback, object state);
        IAsyncResult BeginDeleteSession(ILogSessionName sessionName, AsyncCallback callback);
        void EndDeleteSession(IAsyncResult asyncResult);
    }
}
