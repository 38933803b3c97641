/*
 * Abstract base for sensor drivers. It tracks connection state and settings, raises state-change,
 * disconnect-request and error events, and turns the abstract synchronous Connect, CancelConnect
 * and Disconnect into Begin/End pairs through AsyncHelper. Subclasses change ConnectionState
 * through the protected setter; that single setter runs the OnConnected and OnDisconnecting hooks
 * and notifies subscribers. Capability and licence questions are answered by searching lists that
 * subclasses return. The logging helpers forward to the subclass Logger when it is not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorvaDor.Connection;
using TorvaDor.DriverManagement;


namespace TorvaDor.DriverCommon
{
	public abstract class SensorBase : ISensor
	{
        /// <summary>
        /// Each handler field is changed only through the compare-and-swap accessors below and is
        /// invoked by the state setter or OnErrorOccurred.
        /// </summary>
        EventHandler<ConnectionStateChangedEventArgs> _connectionStateChanged;
        EventHandler _disconnectRequested;
        EventHandler<SensorErrorEventArgs> _errorOccurred;
        /// <summary>
        /// The first assignment of any other state counts as a change and raises events.
        /// </summary>
        private ConnectionState _connectionState = ConnectionState.Disconnected;
        private ConnectionSettings _connectionSettings;
        private DriverBase _driverBase;

        /// <summary>
        /// May return null; every logging helper then drops the message silently.
        /// </summary>
        protected abstract Logger Logger { get; }
        public virtual event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged
        {
            add
            {
                EventHandler<ConnectionStateChangedEventArgs> snapshot;
                EventHandler<ConnectionStateChangedEventArgs> current = _connectionStateChanged;
                // Delegates are immutable, so Combine builds a new list from the snapshot.
                // CompareExchange publishes it only if the field still holds that snapshot.
                // Otherwise the loop retries with the value another thread stored, so two
                // subscriptions made at once are both kept.
                do
                {
                    snapshot = current;
                    EventHandler<ConnectionStateChangedEventArgs> updated = (EventHandler<ConnectionStateChangedEventArgs>)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref _connectionStateChanged, updated, snapshot);
                }
                while ((object)current != snapshot);
            }
            remove
            {
                EventHandler<ConnectionStateChangedEventArgs> snapshot;
                EventHandler<ConnectionStateChangedEventArgs> current = _connectionStateChanged;
                // The same retry loop, using Remove. Removing a handler that was never added gives
                // back the same list, so the first exchange succeeds.
                do
                {
                    snapshot = current;
                    EventHandler<ConnectionStateChangedEventArgs> updated = (EventHandler<ConnectionStateChangedEventArgs>)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref _connectionStateChanged, updated, snapshot);
                }
                while ((object)current != snapshot);
            }
        }
        /// <summary>
        /// Uses the same lock-free add and remove pattern as ConnectionStateChanged.
        /// </summary>
        public event EventHandler DisconnectRequested
        {
            add
            {
                EventHandler snapshot;
                EventHandler current = _disconnectRequested;
                do
                {
                    snapshot = current;
                    EventHandler updated = (EventHandler)Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange(ref _disconnectRequested, updated, snapshot);
                }
                while ((object)current != snapshot);
            }
            remove
            {
                EventHandler snapshot;
                EventHandler current = _disconnectRequested;
                do
                {
                    snapshot = current;
                    EventHandler updated = (EventHandler)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange(ref _disconnectRequested, updated, snapshot);
                }
                while ((object)current != snapshot);
            }
		}
		/// <summary>
		/// Uses the same lock-free pattern. OnErrorOccurred is the only place that raises it.
		/// </summary>
		public virtual event EventHandler<SensorErrorEventArgs> ErrorOccurred
		{
			add
			{
				EventHandler<SensorErrorEventArgs> snapshot;
				EventHandler<SensorErrorEventArgs> current = _errorOccurred;
				do
				{
					snapshot = current;
					EventHandler<SensorErrorEventArgs> updated = (EventHandler<SensorErrorEventArgs>)Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref _errorOccurred, updated, snapshot);
				}
				while ((object)current != snapshot);
			}
			remove
			{
				EventHandler<SensorErrorEventArgs> snapshot;
				EventHandler<SensorErrorEventArgs> current = _errorOccurred;
				do
				{
					snapshot = current;
					EventHandler<SensorErrorEventArgs> updated = (EventHandler<SensorErrorEventArgs>)Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref _errorOccurred, updated, snapshot);
				}
				while ((object)current != snapshot);
			}
		}
        public ConnectionSettings ConnectionSettings
        {
            get
            {
                return _connectionSettings;
            }
            // Only subclasses can assign the settings.
            protected set
            {
                _connectionSettings = value;
            }
        }
		public virtual ConnectionState ConnectionState
		{
			get
			{
				return _connectionState;
			}
			protected set
			{
                if (value != this._connectionState)
                {
                    // DisconnectRequested fires before the field changes, so its handlers still
                    // read Connected. This happens only on a move from Connected to Disconnecting.
                    if (value == ConnectionState.Disconnecting && this._connectionState == ConnectionState.Connected)
                    {
                        if (_disconnectRequested != null)
                        {
                            _disconnectRequested(this, EventArgs.Empty);
                        }
                    }

                    ConnectionState oldValue = this._connectionState;
                    this._connectionState = value;
                    // OnConnected runs only on the Connecting to Connected transition; a jump
                    // straight from Disconnected to Connected skips it.
                    if (value == ConnectionState.Connected && oldValue == ConnectionState.Connecting)
                    {
                        OnConnected();

                    }

                    if (value == ConnectionState.Disconnecting)
                    {
                        if (oldValue == ConnectionState.Connected)
                        {
                            OnDisconnecting();
                        }
                    }

                    // A local copy keeps the null check and the call on the same delegate, even if
                    // a subscriber is removed in between.
                    EventHandler<ConnectionStateChangedEventArgs> cs = this._connectionStateChanged;
                    if (cs != null)
                    {
                        // For Connected to Disconnecting the order is: DisconnectRequested, field
                        // update, OnDisconnecting, then this event carrying the new state.
                        cs(this, new ConnectionStateChangedEventArgs(this, this._connectionState));
                    }
                }
            }
        }

        /// <summary>
        /// TestUserRights reads Driver.License and Driver.Information without a null check, so this
        /// must be set before that call.
        /// </summary>
        public DriverBase Driver
        {
            get
            {
                return _driverBase;
            }
            set
            {
                _driverBase = value;
            }
        }

        /// <summary>
        /// Both hooks run inside the state setter on the thread that assigns the state. They run
        /// after the field update and before ConnectionStateChanged subscribers are called.
        /// </summary>
        protected virtual void OnConnected()
        {
        }
        protected virtual void OnDisconnecting()
        {
        }

		public abstract IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType);

		public virtual IAsyncResult BeginConnect(ConnectionSettings connectionSettings,AsyncCallback callback, object state)
		{
			// Runs Connect through AsyncHelper. EndConnect hands the returned IAsyncResult back to
			// AsyncHelper.EndMethod.
			return AsyncHelper.BeginMethod(Connect,connectionSettings, callback, state);
		}
		public virtual IAsyncResult BeginConnect(ConnectionSettings connectionSettings,AsyncCallback callback)
		{
			return BeginConnect(connectionSettings,callback, null);
		}

        public abstract void Connect(ConnectionSettings connectionSettings);

		public virtual void EndConnect(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

        public virtual IAsyncResult BeginCancelConnect(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(CancelConnect, callback, state);
        }
        public virtual IAsyncResult BeginCancelConnect(AsyncCallback callback)
        {
            return BeginCancelConnect(callback, null);
        }
        public abstract void CancelConnect();
        public virtual void EndCancelConnect(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(Disconnect, disconnectMode, callback, state);
        }
        /// <summary>
        /// Binds to the parameterless Disconnect, while the overload above passes the mode to
        /// Disconnect(DisconnectMode).
        /// </summary>
        public virtual IAsyncResult BeginDisconnect(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(Disconnect, callback, state);
        }
		public virtual IAsyncResult BeginDisconnect(AsyncCallback callback)
		{
			return BeginDisconnect(callback, null);
        }
        public virtual IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback)
        {
            return BeginDisconnect(disconnectMode, callback, null);
        }
        public abstract void Disconnect();
        public abstract void Disconnect(DisconnectMode disconnectMode);
        public virtual void EndDisconnect(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

        public virtual bool IsSupported(DisconnectMode disconnectMode)
        {
            // Re-enumerates the subclass list on every call and compares with default equality.
            return ListSupportedDisconnectModes().Contains(disconnectMode);
        }
        public abstract IEnumerable<DisconnectMode> ListSupportedDisconnectModes();

        public virtual bool IsSupported(ConnectionType connectionType)
        {
            return ListSupportedConnectionTypes().Contains(connectionType);
        }
        public abstract IEnumerable<ConnectionType> ListSupportedConnectionTypes();

        public virtual bool IsSupported(ConnectionType connectionType, ConnectionParameterType connectionParametertype)
        {
            return ListSupportedConnectionParameterTypes(connectionType).Contains(connectionParametertype);
        }
        public abstract IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType);

        public virtual TSsiInterface GetInterface<TSsiInterface>(InterfaceType<TSsiInterface> interfaceType) where TSsiInterface : class, ISsiInterface
        {
            // The argument only supplies the type parameter; its value is ignored and the call
            // goes to GetInterface<T>().
            return GetInterface<TSsiInterface>();
        }
        public abstract T GetInterface<T>() where T : class, ISsiInterface;

        /// <summary>
        /// Unlike the other IsSupported overloads, this one rejects null with
        /// ArgumentNullException.
        /// </summary>
        public virtual bool IsSupported(InterfaceType interfaceType)
        {
            if (interfaceType == null)
            {
                throw new ArgumentNullException("interfaceType");
            }
            return ListSupportedInterfaceTypes().Contains(interfaceType);
        }
        public virtual bool IsSupported<TSsiInterface>() where TSsiInterface : class, ISsiInterface
        {
            // True if the list holds at least one entry whose runtime type is
            // InterfaceType<TSsiInterface>.
            return ListSupportedInterfaceTypes().OfType<InterfaceType<TSsiInterface>>().Any();
        }
        public abstract IEnumerable<InterfaceType> ListSupportedInterfaceTypes();

        /// <summary>
        /// By default everything supported counts as licensed. Both IsLicensed overloads read this
        /// list, so overriding it narrows them both.
        /// </summary>
        public virtual IEnumerable<InterfaceType> ListLicensedInterfaceTypes()
        {
            return ListSupportedInterfaceTypes();
        }
        public virtual bool IsLicensed(InterfaceType interfaceType)
        {
            if (interfaceType == null)
            {
                throw new ArgumentNullException("interfaceType");
            }
            return ListLicensedInterfaceTypes().Contains(interfaceType);
        }
        public virtual bool IsLicensed<TSsiInterface>() where TSsiInterface : class, ISsiInterface
        {
            return ListLicensedInterfaceTypes().OfType<InterfaceType<TSsiInterface>>().Any();
        }

        /// <summary>
        /// Standard dispose pattern: Dispose(true), then finalization is suppressed for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected abstract void Dispose(bool disposing);

        /// <summary>
        /// Lets subclasses report errors. Subscribers run on the caller's thread, and nothing
        /// happens when there are none.
        /// </summary>
        protected void OnErrorOccurred(SensorErrorEventArgs e)
        {
            EventHandler<SensorErrorEventArgs> eoHandler = _errorOccurred;
            if (eoHandler != null)
            {
                eoHandler(this, e);
            }
        }

        /// <summary>
        /// Asks the driver's licence whether the driver's licence name is allowed.
        /// </summary>
        protected bool TestUserRights()
        {
            return Driver.License.IsSensorDriverAllowed(Driver.Information.LicenseName);
        }

        public void InfoLog(string tag, string format, params object[] args)
        {
            if (this.Logger != null)
            {
                this.Logger.Info(tag,format,args);
            }
        }

        public void DebugLog(string tag, string format, params object[] args)
        {
            if (this.Logger != null)
            {
                this.Logger.Debug(tag,format,args);
            }
        }

        /// <summary>
        /// Logs through ErrorLog and then throws ex itself, so it never returns normally. An
        /// AggregateException is logged once per inner exception but thrown whole.
        /// </summary>
        public void LogAndThrowException(string tag, Exception ex, string format, params object[] args)
        {
            ErrorLog(tag, ex, format, args);
            throw ex;
        }

        public void ErrorLog(string tag, string format , params object[] args)
        {
            if (this.Logger != null )
            {
                this.Logger.Error(tag, format, args);
            }
        }

        public void ErrorLog(string tag, Exception ex, string format, params object[] args)
        {
            if (this.Logger != null)
            {
                // Flatten unwraps nested aggregates, and each leaf is logged with the same format
                // and arguments. For example, an aggregate of A and an aggregate of (B, C) gives
                // three entries: A, B and C.
                AggregateException ae = ex as AggregateException;
                if (ae != null)
                {
                    foreach (var innerException in ae.Flatten().InnerExceptions)
                    {
                        this.Logger.Error(tag, innerException, format, args);
                    }
                }
                else
                {
                    this.Logger.Error(tag, ex, format, args);
                }
            }
        }

        public void WarnLog(string tag, string format, params object[] args)
        {
            if (this.Logger != null)
            {
                this.Logger.Warn(tag, format, args);
            }
        }
    }
}
