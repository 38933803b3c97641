/*
 * Supplies asynchronous Begin/End wrappers for deleting a session and reading the session list on
 * top of two abstract synchronous methods that a derived class implements. Each Begin overload
 * hands the synchronous method, its argument, the callback and the caller state to
 * AsyncHelper.BeginMethod. Each End overload passes the IAsyncResult to AsyncHelper.EndMethod. The
 * reported interface type is always the GNSS session-info type.
 */
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.SessionInfo;
using System;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.SessionInfo
{
    public abstract class SsiSessionInfoBase : ISsiSessionInfo
    {
        #region Implementation of ISsiInterface
        public TorvaDor.InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.SessionInfo; }
        }
        #endregion
        #region ISessionInfo
        public abstract void DeleteSession(ILogSessionName sessionName);
        public virtual IAsyncResult BeginDeleteSession(ILogSessionName sessionName, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ILogSessionName>(DeleteSession, sessionName, callback, state);
        }
        /// <summary>
        /// Forwards with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginDeleteSession(ILogSessionName sessionName, AsyncCallback callback)
        {
            return BeginDeleteSession(sessionName, callback, null);
        }
        /// <summary>
        /// Takes the IAsyncResult returned by a BeginDeleteSession call.
        /// </summary>
        public virtual void EndDeleteSession(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract SessionListContainer ReadSessionList();
        public virtual IAsyncResult BeginReadSessionList(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<SessionListContainer>(ReadSessionList, callback, state);
        }
        /// <summary>
        /// Forwards with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginReadSessionList(AsyncCallback callback)
        {
            return BeginReadSessionList(callback, null);
        }
        /// <summary>
        /// Takes the IAsyncResult returned by BeginReadSessionList; the typed EndMethod call yields
        /// the SessionListContainer produced by ReadSessionList.
        /// </summary>
        public virtual SessionListContainer EndReadSessionList(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<SessionListContainer>(asyncResult);
        }
        #endregion
    }
}
