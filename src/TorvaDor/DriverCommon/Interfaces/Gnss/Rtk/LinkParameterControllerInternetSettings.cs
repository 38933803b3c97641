/*
 * Describes a correction link that runs over the controller's internet connection and carries a
 * TCP communicator and a way to reconnect. The public constructor takes a reconnect action and
 * marks reconnect as supported only when that action is not null. ReconnectLink checks that flag
 * before it runs the action. ConnectionLost is raised only when some code calls OnConnectionLost.
 */
using TorvaDor.Connection;
using TorvaDor.Interfaces.Gnss.Rtk;
using System;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterControllerInternetSettings : ILinkParameterControllerInternetSettings
    {
        private readonly Action _reconnectMethod;
        private ITCPCommunicator _communicator;

        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.ControllerInternet;
        }

        public virtual event EventHandler<EventArgs> ConnectionLost;

        public bool IsReconnectSupported { get; private set; }

        public LinkParameterControllerInternetSettings(Action reconnectMethod)
        {
            this._reconnectMethod = reconnectMethod;
            IsReconnectSupported = this._reconnectMethod != null;
        }

        /// <summary>
        /// For derived classes that supply their own reconnect logic: passing true without
        /// overriding ReconnectLink makes reconnect calls throw NotImplementedException, because no
        /// action is stored.
        /// </summary>
        protected LinkParameterControllerInternetSettings(bool isReconnectSupported)
        {
            IsReconnectSupported = isReconnectSupported;
            this._reconnectMethod = null;
        }

        public virtual void OnConnectionLost() => ConnectionLost?.Invoke(this, EventArgs.Empty);

        public virtual void ReconnectLink()
        {
            if (!IsReconnectSupported)
                throw new NotSupportedException("ReconnectControllerInternet is not supported.");
            if (this._reconnectMethod == null)
                throw new NotImplementedException();
            this._reconnectMethod();
        }

        /// <summary>
        /// This method is not virtual, but it queues the virtual ReconnectLink, so a subclass
        /// override is what runs.
        /// </summary>
        public IAsyncResult BeginReconnectLink(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(new Action(ReconnectLink), asyncCallback, state);
        }

        public IAsyncResult BeginReconnectLink(AsyncCallback asyncCallback)
        {
            return AsyncHelper.BeginMethod(new Action(ReconnectLink), asyncCallback, null);
        }

        public void EndReconnectLink(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        public virtual ITCPCommunicator Communicator
        {
            get => this._communicator;
            set => this._communicator = value;
        }
    }
}
