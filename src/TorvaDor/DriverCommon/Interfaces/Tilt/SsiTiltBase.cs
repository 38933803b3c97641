using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Tilt;

namespace TorvaDor.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// Base class for SSI interface of tilt 
    /// </summary>
    public abstract class SsiTiltBase : ISsiTilt
    {
        /// <summary>
        /// Starts as NotSupported until a derived class assigns another state; nothing in this base
        /// class changes it on its own.
        /// </summary>
        private StreamingState _currentStreamingState;

        /// <summary>
        /// Base class constructor
        /// </summary>
        protected SsiTiltBase()
        {
            // Drivers that support streaming are expected to set StreamingState once they can
            // stream, which also raises StreamingStateChanged.
            _currentStreamingState = StreamingState.NotSupported;
        }

        /// <summary>
        /// Occurs when the interface streaming state changes.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// The current streaming state of the SSI interface.
        /// </summary>
        public StreamingState StreamingState
        {
            get { return _currentStreamingState; }
            set
            {
                // The event fires on every assignment, even when the new value equals the current
                // one, so subscribers may see repeated notifications.
                _currentStreamingState = value;
                RaiseStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Raises the streaming state changed event.
        /// </summary>
        private void RaiseStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            EventHandler<StreamingStateChangedEventArgs> handlers = StreamingStateChanged;
            if (handlers != null)
            {
                // Handlers run synchronously on the thread that set the property, so a slow or
                // throwing handler delays or aborts the setter after the field is already updated.
                handlers(sender, e);
            }
        }

        /// <summary>
        /// Occurs when the tilt state changes.
        /// </summary>
        public virtual event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        /// <summary>
        /// Occurs when the tilt (pitch and/or roll) changes
        /// </summary>
        public virtual event EventHandler<TiltChangedEventArgs> TiltChanged;

        /// <summary>
        /// When overridden in a deriving class lists the supported tilt states
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<TiltState> ListSupportedTiltStates();

        /// <summary>
        /// Determines whether the specified tilt state is supported.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the specified tilt state is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(TiltState tiltState)
        {
            // Enumerates the full supported list on every call; an empty list means no state is
            // supported.
            return ListSupportedTiltStates().Contains(tiltState);
        }

        /// <summary>
        /// When overridden in a deriving class gets the pitch and roll values in degrees.
        /// </summary>
        public abstract LevelTilt GetTilt();

        /// <summary>
        /// Begins an asynchronous call to get the pitch and roll values in degrees.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetTilt(AsyncCallback callback, object state)
        {
            // GetTilt runs through AsyncHelper; its exceptions are expected to surface from
            // EndGetTilt rather than from this call.
            return AsyncHelper.BeginMethod(GetTilt, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to get the pitch and roll values in degrees.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetTilt(AsyncCallback callback)
        {
            // Passing null as state keeps a single implementation path, so overriding the
            // three-argument overload also changes this one.
            return BeginGetTilt(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to get the pitch and roll values in degrees.
        /// </summary>
        public virtual LevelTilt EndGetTilt(IAsyncResult asyncResult)
        {
            // Must be given the IAsyncResult returned by BeginGetTilt; the type argument has to
            // match LevelTilt, the return type of GetTilt.
            return AsyncHelper.EndMethod<LevelTilt>(asyncResult);
        }

        /// <summary>
        /// Method to start streaming the tilt values.
        /// </summary>
        public abstract void StartStreamingTiltValues();

        /// <summary>
        /// Begins an asynchronous call to start streaming the pitch and roll values.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback, object state)
        {
            // The call is bound to the virtual StartStreamingTiltValues, so a derived override is
            // what runs in the background.
            return AsyncHelper.BeginMethod(StartStreamingTiltValues, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to start streaming the pitch and roll values.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback)
        {
            return BeginStartStreamingTiltValues(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to start streaming the tilt values.
        /// </summary>
        public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
        {
            // Waits for the started operation and lets its failure reach the caller.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Method to stop streaming the tilt values.
        /// </summary>
        public abstract void StopStreamingTiltValues();

        /// <summary>
        /// Begins an asynchronous call to stop streaming the tilt values.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback, object state)
        {
            // Bound to the abstract StopStreamingTiltValues; this base class does not update
            // StreamingState when streaming stops.
            return AsyncHelper.BeginMethod(StopStreamingTiltValues, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to stop streaming the tilt values.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback)
        {
            return BeginStopStreamingTiltValues(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to stop streaming the tilt values.
        /// </summary>
        public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Raise an event from OnTiltStateChanged method.
        /// </summary>
        /// <param name="e">New level tilt state.</param>
        protected virtual void OnTiltStateChanged(TiltStateChangedEventArgs e)
        {
            // The handler is copied first so that an unsubscription during the check does not
            // leave a null delegate to invoke.
            EventHandler<TiltStateChangedEventArgs> handlers = TiltStateChanged;
            if (handlers != null)
            {
                handlers(this, e);
            }
        }

        /// <summary>
        /// Raise an event from OnTiltChanged method.
        /// </summary>
        /// <param name="e">New level tilt state.</param>
        protected virtual void OnTiltChanged(TiltChangedEventArgs e)
        {
            // The sender is always this instance, even if a derived class overrides the method and
            // calls the base.
            EventHandler<TiltChangedEventArgs> handlers = TiltChanged;
            if (handlers != null)
            {
                handlers(this, e);
            }
        }

        /// <summary>
        /// Gets the SSI interface type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Fixed per class: it tells which feature this object provides, regardless of what the
            // derived driver supports.
            get { return TorvaDor.Interfaces.InterfaceType.Tilt; }
        }
    }
}
