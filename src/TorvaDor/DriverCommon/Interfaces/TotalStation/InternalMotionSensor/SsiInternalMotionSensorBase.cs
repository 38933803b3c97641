/*
 * Abstract base for an internal motion sensor: derived classes implement StartStreaming and
 * StopStreaming, and the base wraps each one as a Begin/End asynchronous pair through AsyncHelper.
 * The streaming state lives in CurrentStreamingState. Setting the StreamingState property stores
 * the value and then raises StreamingStateChanged, while writing the field directly changes the
 * state without any event. Subscribers to NewMotionObservations are notified only when a derived
 * class calls OnNewMotionObservations.
 */
using System;

using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.InternalMotionSensor;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.InternalMotionSensor
{
    public abstract class SsiInternalMotionSensorBase : ISsiInternalMotionSensor
    {
        #region Construction and Destruction

        /// <summary>
        ///     Construction.
        ///     <br />
        ///     <br />
        ///     <b>Important:</b> Any overriding constructor must call this constructor.
        /// </summary>
        protected SsiInternalMotionSensorBase()
        {
            // This goes through the property setter, so StreamingStateChanged is raised during
            // construction as well; the state stays NotSupported until a derived class assigns
            // another value.
            StreamingState = StreamingState.NotSupported;
        }

        #endregion

        /// <inheritdoc />
        public abstract void StartStreaming();

        /// <inheritdoc />
        public abstract void StopStreaming();

        #region Events

        /// <inheritdoc />
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <inheritdoc />
        public StreamingState StreamingState
        {
            get { return CurrentStreamingState; }
            protected set
            {
                CurrentStreamingState = value;
                // The event is raised on every assignment, even when the new value equals the old
                // one. It is raised after the field is updated, so handlers that read
                // StreamingState see the new value.
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        ///     Fire when the streaming state has been changed.
        /// </summary>
        /// <param name="sender">Originator of the event.</param>
        /// <param name="e">Parameters describing the event.</param>
        private void OnStreamingStateChanged(Object sender, StreamingStateChangedEventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot leave a null reference to invoke.
            var handler = StreamingStateChanged;
            if (handler == null) return;
            handler(sender, e);
        }


        /// <inheritdoc />
        public virtual event EventHandler<MotionObservationEventArgs> NewMotionObservations;

        /// <summary>
        ///     Fire when new motion observations are available.
        /// </summary>
        /// <param name="sender">Originator of the event.</param>
        /// <param name="e">Parameters describing the event.</param>
        protected virtual void OnNewMotionObservations(Object sender, MotionObservationEventArgs e)
        {
            var handler = NewMotionObservations;
            if (handler == null) return;
            handler(sender, e);
        }

        /// <summary>
        /// Derived classes can assign this field directly to change the reported state without
        /// raising StreamingStateChanged.
        /// </summary>
        protected StreamingState CurrentStreamingState;

        #endregion

        #region Async Methods

        /// <inheritdoc />
        public virtual IAsyncResult BeginStartStreaming(AsyncCallback callback, Object state)
        {
            // The returned IAsyncResult is the value that EndStartStreaming expects.
            return AsyncHelper.BeginMethod(StartStreaming, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStartStreaming(AsyncCallback callback)
        {
            // This overload has no caller state and passes null as the state argument.
            return BeginStartStreaming(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndStartStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStopStreaming(AsyncCallback callback, Object state)
        {
            // The returned IAsyncResult is the value that EndStopStreaming expects.
            return AsyncHelper.BeginMethod(StopStreaming, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStopStreaming(AsyncCallback callback)
        {
            return BeginStopStreaming(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndStopStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion Async Methods
        
        /// <summary>
        /// The property is not virtual, so every derived sensor reports the InternalMotionSensor
        /// interface type.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.InternalMotionSensor; }
        }

    }
}
