namespace TorvaDor.DriverCommon.Interfaces.Gnss
{
    using System;
    using TorvaDor.Core;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss;
    using TorvaDor.Interfaces.Gnss.ElectronicBubble;

    /// <summary>
    /// This class implements the interface of a receiver's full featured electronic bubble.
    /// </summary>
    public abstract class SsiElectronicBubbleBase : ISsiElectronicBubble, ISsiInterface
    {
        /// <summary>
        /// Backing delegate for StreamingStateChanged; it is only replaced as a whole by the
        /// compare-and-swap loops below, so a copy read into a local stays a stable invocation
        /// list.
        /// </summary>
        private EventHandler<StreamingStateChangedEventArgs> streamingStateChanged;
        private EventHandler<ElectronicBubbleStateChangedEventArgs> electronicBubbleStateChanged;

        // Default StreamingState is stopped
        private StreamingState streamingState = StreamingState.Stopped;

        /// <summary>
        /// Set once from the constructor and afterwards only through
        /// OnElectronicBubbleStateChanged, which compares against it to suppress repeated
        /// notifications.
        /// </summary>
        private MotionSensorState electronicBubbleState;
        private EventHandler<TiltValuesChangedEventArgs> tiltValuesChanged;

        /// <summary>
        /// Creates a new SsiElectronicBubbleBase instance.
        /// </summary>
        /// <param name="defaultState">Default state of the bubble</param>
        public SsiElectronicBubbleBase(MotionSensorState defaultState)
        {
            // No ElectronicBubbleStateChanged event is raised for this initial value, because the
            // private setter is used directly and no handler can be attached yet.
            this.ElectronicBubbleState = defaultState;
        }

        /// <summary>
        /// Occurs when electronic bubble's streaming state changes.
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            // Lock-free subscribe: combine onto the snapshot and publish only if the field still
            // holds that snapshot, otherwise retry with the value another thread just stored.
            add
            {
                EventHandler<StreamingStateChangedEventArgs> handler;
                EventHandler<StreamingStateChangedEventArgs> oldStreamingStateChanged = this.streamingStateChanged;
                do
                {
                    handler = oldStreamingStateChanged;
                    EventHandler<StreamingStateChangedEventArgs> newStreamingStateChanged = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Combine(handler, value);
                    // CompareExchange returns the value found in the field; if it differs from the
                    // snapshot another thread won, and the loop retries so that neither update is
                    // lost.
                    oldStreamingStateChanged = System.Threading.Interlocked.CompareExchange(ref this.streamingStateChanged, newStreamingStateChanged, handler);
                }
                while (oldStreamingStateChanged != handler);
            }

            // Lock-free unsubscribe with the same retry rule; removing a handler that is not
            // subscribed leaves the list unchanged and still exits the loop.
            remove
            {
                EventHandler<StreamingStateChangedEventArgs> handler;
                EventHandler<StreamingStateChangedEventArgs> oldStreamingStateChanged = this.streamingStateChanged;
                do
                {
                    handler = oldStreamingStateChanged;
                    // Delegate.Remove yields null once the last handler is gone, which the raising
                    // code treats as having no subscribers.
                    EventHandler<StreamingStateChangedEventArgs> newStreamingStateChanged = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Remove(handler, value);
                    oldStreamingStateChanged = System.Threading.Interlocked.CompareExchange(ref this.streamingStateChanged, newStreamingStateChanged, handler);
                }
                while (oldStreamingStateChanged != handler);
            }
        }

        /// <inheritdoc/>
        public StreamingState StreamingState
        {
            get
            {
                return this.streamingState;
            }

            // Derived classes report every state here; the event is raised on each assignment,
            // even when the value equals the current one.
            protected set
            {
                this.streamingState = value;
                // Handlers run synchronously on the thread that sets the state, after the field is
                // updated, so they read the new value from StreamingState.
                this.OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Occurs when electronic bubble's state changes.
        /// </summary>
        public virtual event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged
        {
            // Same compare-and-swap subscribe pattern as StreamingStateChanged, kept so that
            // concurrent subscribers do not overwrite each other.
            add
            {
                EventHandler<ElectronicBubbleStateChangedEventArgs> handler;
                EventHandler<ElectronicBubbleStateChangedEventArgs> oldElectronicBubbleStateChanged = this.electronicBubbleStateChanged;
                do
                {
                    handler = oldElectronicBubbleStateChanged;
                    EventHandler<ElectronicBubbleStateChangedEventArgs> newElectronicBubbleStateChanged = (EventHandler<ElectronicBubbleStateChangedEventArgs>)Delegate.Combine(handler, value);
                    oldElectronicBubbleStateChanged = System.Threading.Interlocked.CompareExchange(ref this.electronicBubbleStateChanged, newElectronicBubbleStateChanged, handler);
                }
                while (oldElectronicBubbleStateChanged != handler);
            }

            // Same retry loop as the add accessor, applied to removal.
            remove
            {
                EventHandler<ElectronicBubbleStateChangedEventArgs> handler;
                EventHandler<ElectronicBubbleStateChangedEventArgs> oldElectronicBubbleStateChanged = this.electronicBubbleStateChanged;
                do
                {
                    handler = oldElectronicBubbleStateChanged;
                    EventHandler<ElectronicBubbleStateChangedEventArgs> newElectronicBubbleStateChanged = (EventHandler<ElectronicBubbleStateChangedEventArgs>)Delegate.Remove(handler, value);
                    oldElectronicBubbleStateChanged = System.Threading.Interlocked.CompareExchange(ref this.electronicBubbleStateChanged, newElectronicBubbleStateChanged, handler);
                }
                while (oldElectronicBubbleStateChanged != handler);
            }
        }

        /// <summary>
        /// Invokes StreamingStateChanged event handlers.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e"><see cref="StreamingStateChangedEventArgs"/> istance</param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Reads the field once into a local so that an unsubscribe on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            EventHandler<StreamingStateChangedEventArgs> handler = this.streamingStateChanged;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <inheritdoc/>
        public MotionSensorState ElectronicBubbleState
        {
            get
            {
                return this.electronicBubbleState;
            }

            private set
            {
                this.electronicBubbleState = value; 
            }
        }

        /// <summary>
        /// Occurs when tilt values change.
        /// </summary>
        public virtual event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged
        {
            // Same lock-free subscribe pattern; tilt handlers may be added while streaming is
            // raising events on another thread.
            add
            {
                EventHandler<TiltValuesChangedEventArgs> handler;
                EventHandler<TiltValuesChangedEventArgs> oldTiltValuesChanged = this.tiltValuesChanged;
                do
                {
                    handler = oldTiltValuesChanged;
                    EventHandler<TiltValuesChangedEventArgs> newTiltValuesChanged = (EventHandler<TiltValuesChangedEventArgs>)Delegate.Combine(handler, value);
                    oldTiltValuesChanged = System.Threading.Interlocked.CompareExchange(ref this.tiltValuesChanged, newTiltValuesChanged, handler);
                }
                while (oldTiltValuesChanged != handler);
            }

            // Same retry loop as the add accessor, applied to removal.
            remove
            {
                EventHandler<TiltValuesChangedEventArgs> handler;
                EventHandler<TiltValuesChangedEventArgs> oldTiltValuesChanged = this.tiltValuesChanged;
                do
                {
                    handler = oldTiltValuesChanged;
                    EventHandler<TiltValuesChangedEventArgs> newTiltValuesChanged = (EventHandler<TiltValuesChangedEventArgs>)Delegate.Remove(handler, value);
                    oldTiltValuesChanged = System.Threading.Interlocked.CompareExchange(ref this.tiltValuesChanged, newTiltValuesChanged, handler);
                }
                while (oldTiltValuesChanged != handler);
            }
        }

        /// <summary>Gets the current tilt values.</summary>
        /// <returns> Tilt values</returns>
        public abstract TiltValues GetTiltValues();

        /// <summary>
        /// Begins an asynchronous operation to retrieve the current tilt values.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous write operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback, object state)
        {
            // The callback-based async forms wrap the abstract synchronous call, so a derived
            // class only has to implement GetTiltValues.
            return AsyncHelper.BeginMethod(this.GetTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to retrieve the current tilt values.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous write operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback)
        {
            // A null state is passed, so AsyncState on the returned result is null.
            return this.BeginGetTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Retrieves the result of an asynchronous operation to retrieve the current tilt values.
        /// This method should be called once, for every call to BeginGetTiltValues is made by the user.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <returns>The tilt values.</returns>
        /// <seealso cref="BeginGetTiltValues(AsyncCallback, object)" />
        public virtual TiltValues EndGetTiltValues(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult returned by BeginGetTiltValues; the result type here
            // has to match what GetTiltValues returns.
            return AsyncHelper.EndMethod<TiltValues>(asyncResult);
        }

        /// <summary>Starts streaming tilt values.</summary>
        public abstract void StartStreamingTiltValues();

        /// <summary>Starts streaming tilt values.</summary>
        /// <param name="tiltRate">Streaming rate expressed in number of values to stream per second</param>
        public abstract void StartStreamingTiltValues(PositionRate tiltRate);

        /// <summary>
        /// Begins an asynchronous operation to start streaming tilt values.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback, object state)
        {
            // Binds the parameterless overload of StartStreamingTiltValues, so the receiver's own
            // default rate applies.
            return AsyncHelper.BeginMethod(this.StartStreamingTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to start streaming tilt values.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback)
        {
            return this.BeginStartStreamingTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Begins an asynchronous operation to start streaming tilt values.
        /// </summary>
        /// <param name="tiltRate">Streaming rate expressed in number of values to stream per second</param>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(PositionRate tiltRate, AsyncCallback asyncCallback, object state)
        {
            // Binds the PositionRate overload; tiltRate is captured when Begin is called, not when
            // the operation runs.
            return AsyncHelper.BeginMethod(this.StartStreamingTiltValues, tiltRate, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to start streaming tilt values.
        /// </summary>
        /// <param name="tiltRate">Streaming rate expressed in number of values to stream per second</param>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(PositionRate tiltRate, AsyncCallback asyncCallback)
        {
            return this.BeginStartStreamingTiltValues(tiltRate, asyncCallback, null);
        }

        /// <summary>
        /// Retrieves the result of an asynchronous operation to start streaming tilt values.
        /// This method should be called once, for every call to BeginStartStreamingTiltValues is made by the user.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <seealso cref="BeginStartStreamingTiltValues(AsyncCallback, object)" />
        public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
        {
            // Waits for the start operation to finish; no value is returned, only completion.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>Stops streaming of tilt values</summary>
        public abstract void StopStreamingTiltValues();

        /// <summary>
        /// Begins an asynchronous operation to stop streaming tilt values.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous stop operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract stop call in the same way as start.
            return AsyncHelper.BeginMethod(this.StopStreamingTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to stop streaming tilt values.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback)
        {
            return this.BeginStopStreamingTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Retrieves the result of an asynchronous operation to stop streaming tilt values.
        /// This method should be called once, for every call to BeginStopStreamingTiltValues is made by the user.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <seealso cref="BeginStopStreamingTiltValues(AsyncCallback, object)" />
        public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Get compass calibration age information.
        /// </summary>
        /// <returns>The compass age information.</returns>
        public abstract CalibrationAgeInformation GetCalibrationAgeInformation();

        /// <summary>
        /// Begins an asynchronous operation to get compass calibration age information.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous write operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract getter so that derived classes implement only the synchronous
            // form.
            return AsyncHelper.BeginMethod(this.GetCalibrationAgeInformation, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to get compass calibration age information.
        /// </summary>
        /// <param name="asyncCallback">The method to be called when the asynchronous write operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback)
        {
            return this.BeginGetCalibrationAgeInformation(asyncCallback, null);
        }

        /// <summary>
        /// Retrieves the result of an asynchronous operation to get compass calibration age information.
        /// This method should be called once, for every call to BeginGetCalibrationAgeInformation is made by the user.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <returns>The compass age information.</returns>
        /// <seealso cref="BeginGetCalibrationAgeInformation(AsyncCallback, object)" />
        public virtual CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult)
        {
            // The type argument must match the return type of GetCalibrationAgeInformation.
            return AsyncHelper.EndMethod<CalibrationAgeInformation>(asyncResult);
        }

        /// <summary>Set compass calibration age limit.</summary>
        /// <param name="calibrationAgeLimit">The compass calibration age limit.</param>
        public abstract void SetCalibrationAgeLimit(int calibrationAgeLimit);

        /// <summary>
        /// Begins an asynchronous operation to set compass calibration age limit.
        /// </summary>
        /// <param name="calibrationAgeLimit">The magnetic calibration age limit.</param>
        /// <param name="callback">The method to be called when the asynchronous operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state)
        {
            // The limit is passed through to the abstract setter unchanged; any range checking is
            // left to the derived class.
            return AsyncHelper.BeginMethod(this.SetCalibrationAgeLimit, calibrationAgeLimit, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to set compass calibration age limit.
        /// </summary>
        /// <param name="calibrationAgeLimit">The magnetic calibration age limit.</param>
        /// <param name="callback">The method to be called when the asynchronous operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback)
        {
            return this.BeginSetCalibrationAgeLimit(calibrationAgeLimit, callback, null);
        }

        /// <summary>
        /// Retrieves the result of an asynchronous operation to set compass calibration age limit.
        /// This method should be called once, for every call to BeginSetCalibrationAgeLimit is made by the user.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <seealso cref="BeginSetCalibrationAgeLimit(int, AsyncCallback, object)" />
        public virtual void EndSetCalibrationAgeLimit(IAsyncResult asyncResult)
        {
            // Completes the set operation; no value is returned.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Invokes TiltValuesChange event handlers.
        /// </summary>
        /// <param name="tiltValues">New tilt values</param>
        protected void OnTiltValuesChanged(TiltValues tiltValues)
        {
            EventHandler<TiltValuesChangedEventArgs> handler = this.tiltValuesChanged;
            if (handler != null)
            {
                handler(this, new TiltValuesChangedEventArgs(tiltValues));
            }
        }

        /// <summary>
        /// Invokes ElectronicBubbleStateChanged event handlers.
        /// </summary>
        /// <param name="bubbleState">Electronic bubble's new state</param>
        protected void OnElectronicBubbleStateChanged(MotionSensorState bubbleState)
        {
            // Notifies only on an actual change; repeating the current state neither updates nor
            // raises anything.
            if (bubbleState != this.ElectronicBubbleState)
            {
                // The state is stored before handlers run, so handlers see the new value through
                // ElectronicBubbleState.
                this.ElectronicBubbleState = bubbleState;
                EventHandler<ElectronicBubbleStateChangedEventArgs> handler = this.electronicBubbleStateChanged;
                if (handler != null)
                {
                    handler(this, new ElectronicBubbleStateChangedEventArgs(bubbleState));
                }
            }
        }

        /// <summary>
        /// Gets this interface's type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Fixed identifier that distinguishes this interface from the other receiver
            // interfaces.
            get { return InterfaceTypeGnss.ElectronicBubble; }
        }
    }
}
