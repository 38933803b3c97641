/*
 * Provides the shared base for a sensor's tilted-measurement interface: derived drivers supply the
 * start, stop and tilt calibration logic, while this class holds the sensor reference, the
 * streaming state and two events. Incoming observations enter through
 * OnNewPositioningObservations, which hands them to CoordinateTransformation with the sensor
 * before passing the same event args on to NewPositioningObservations subscribers. Both events
 * keep their own delegate fields and update them without locks, so subscribers may attach or
 * detach from any thread. The Begin/End method pairs wrap the synchronous abstract start and stop
 * calls through AsyncHelper.
 */
using System;
using System.Threading;
using TorvaDor.DriverCommon.Interfaces.Gnss;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public abstract class SsiTiltedMeasurementBase : ISsiTiltedMeasurementBeta
    {
        #region Constructors

        /// <summary>
        /// The sensor is stored cast to SensorBase, so passing a sensor of any other type throws
        /// InvalidCastException here. Streaming begins as Started by writing the field directly, so
        /// no StreamingStateChanged event is raised during construction.
        /// </summary>
        protected SsiTiltedMeasurementBase(ISensor sensor)
        {
            _sensor = (SensorBase)sensor;

            _ssiRtkSurvey = sensor.GetInterface<ISsiRtkSurvey>();

            StreamingState = StreamingState.Started;
        }

        #endregion Constructors

        #region Public Properties

        #region StreamingStateChanged event

        /// <summary>
        /// Event driven by changes in the state of the streaming interface.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            // Lock-free add: reads the current delegate, builds the combined one, and installs it
            // only if the field still holds what was read; if another thread changed it in
            // between, CompareExchange returns that newer value and the loop retries from it, so
            // no concurrent subscription is lost.
            add
            {
                EventHandler<StreamingStateChangedEventArgs> streamingStateChangedHandler;
                EventHandler<StreamingStateChangedEventArgs> originalHandler = _streamingStateChanged;

                do
                {
                    streamingStateChangedHandler = originalHandler;

                    EventHandler<StreamingStateChangedEventArgs> newHandler =
                        (EventHandler<StreamingStateChangedEventArgs>)Delegate.Combine
                            (streamingStateChangedHandler, value);

                    originalHandler = Interlocked.CompareExchange(ref _streamingStateChanged, newHandler,
                        streamingStateChangedHandler);
                }
                while (originalHandler != streamingStateChangedHandler);
            }
            // Mirrors the add accessor using Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged, and removing the last one leaves the field
            // null, which the raising code checks for.
            remove
            {
                EventHandler<StreamingStateChangedEventArgs> streamingStateChangedHandler;
                EventHandler<StreamingStateChangedEventArgs> originalHandler = _streamingStateChanged;

                do
                {
                    streamingStateChangedHandler = originalHandler;

                    EventHandler<StreamingStateChangedEventArgs> newHandler =
                        (EventHandler<StreamingStateChangedEventArgs>)Delegate.Remove
                            (streamingStateChangedHandler, value);

                    originalHandler = Interlocked.CompareExchange(ref _streamingStateChanged, newHandler,
                        streamingStateChangedHandler);
                }
                while (originalHandler != streamingStateChangedHandler);
            }
        }

        private EventHandler<StreamingStateChangedEventArgs> _streamingStateChanged;

        #endregion StreamingStateChanged event

        /// <summary>
        /// The setter assigns the field and then raises StreamingStateChanged with the new value,
        /// on every assignment even when the state is unchanged; derived code that writes the
        /// StreamingState field directly bypasses the event.
        /// </summary>
        public StreamingState CurrentStreamingState
        {
            get => StreamingState;
            protected set => OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(StreamingState = value));
        }

        /// <summary>
        /// Derived class must override to reveal the state of the Tilt Sensor.
        /// </summary>
        /// <returns></returns>
        public abstract TiltSensorCalibrationState GetTiltSensorCalibrationState();

        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the field to a local means a handler removed on another thread after the
            // read cannot turn the delegate null between the check and the call.
            var handler = _streamingStateChanged;
            handler?.Invoke(sender, e);
        }

        #region NewTiltedMeasurements event

        /// <summary>
        /// Event driven by the arrival of new positioning observations.
        /// </summary>
        public virtual event EventHandler<PositioningObservationEventArgs> NewPositioningObservations
        {
            add
            {
                EventHandler<PositioningObservationEventArgs> newObservationHandler;
                EventHandler<PositioningObservationEventArgs> originalHandler = _newObservations;

                do
                {
                    newObservationHandler = originalHandler;

                    EventHandler<PositioningObservationEventArgs> newHandler =
                        (EventHandler<PositioningObservationEventArgs>)Delegate.Combine
                            (newObservationHandler, value);

                    originalHandler = Interlocked.CompareExchange(ref _newObservations, newHandler,
                        newObservationHandler);
                }
                while (originalHandler != newObservationHandler);
            }
            remove
            {
                EventHandler<PositioningObservationEventArgs> newObservationHandler;
                EventHandler<PositioningObservationEventArgs> originalHandler = _newObservations;

                do
                {
                    newObservationHandler = originalHandler;

                    EventHandler<PositioningObservationEventArgs> newHandler =
                        (EventHandler<PositioningObservationEventArgs>)Delegate.Remove
                            (newObservationHandler, value);

                    originalHandler = Interlocked.CompareExchange(ref _newObservations, newHandler,
                        newObservationHandler);
                }
                while (originalHandler != newObservationHandler);
            }
        }

        private EventHandler<PositioningObservationEventArgs> _newObservations;

        #endregion NewTiltedMeasurements event

        #endregion Public Properties

        #region Public Methods

        public abstract void StartPositioning();

        /// <summary>
        /// Wraps the abstract StartPositioning in an Action for AsyncHelper; the returned result is
        /// later passed to EndStartPositioning, which hands it back to AsyncHelper.EndMethod.
        /// </summary>
        public virtual IAsyncResult BeginStartPositioning(AsyncCallback callback, object state) =>
            AsyncHelper.BeginMethod(new Action(StartPositioning), callback, state);


        /// <summary>
        /// Overload with no caller state object.
        /// </summary>
        public virtual IAsyncResult BeginStartPositioning(AsyncCallback callback) =>
            BeginStartPositioning(callback, null);

        public virtual void EndStartPositioning(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        #endregion Public Methods

        #region Public Methods

        public abstract void StopPositioning();

        /// <summary>
        /// Same pattern as BeginStartPositioning, wrapping StopPositioning.
        /// </summary>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback, object state) =>
            AsyncHelper.BeginMethod(new Action(StopPositioning), callback, state);


        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback) =>
            BeginStopPositioning(callback, null);


        public virtual void EndStopPositioning(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Performs transformation of input observation and raises any events bound to this class.
        /// </summary>
        protected virtual void OnNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            // Transformation runs before any subscriber is called, so handlers receive the args
            // after CoordinateTransformation has processed the container. Any exception, whether
            // from the ObservationContainer cast, the transformation or a handler, is caught and
            // logged with only its message; a failure before the raise means no subscriber is
            // called, and a throwing handler stops the handlers after it in the invocation list.
            try
            {
                CoordinateTransformation.TransformCoordinates((SensorBase)_sensor, (ObservationContainer)e.GetObservations());

                var newTiltHandler = _newObservations;
                if (newTiltHandler != null)
                {
                    newTiltHandler(sender, e);
                }
            }
            catch (Exception exception)
            {
                (_sensor as SensorBase)?.ErrorLog("SsiPositioningBase",
                    "OnNewPositioningObservations get exception: {0}", exception.Message);
            }
        }

        #endregion Protected Methods

        #region Private Values

        /// <summary>
        /// Held as ISensor but cast to SensorBase wherever it is used for transformation or error
        /// logging.
        /// </summary>
        private readonly ISensor _sensor;

        /// <summary>
        /// Backing state read by CurrentStreamingState; writing it directly raises no event.
        /// </summary>
        protected StreamingState StreamingState;

        private ISsiRtkSurvey _ssiRtkSurvey;

        /// <summary>
        /// Enables the client application to find the Interface Type of the SsiTiltedMeasurementBase implementation.
        /// </summary>
        /// <remarks>
        /// Used when calling GetInterface to determine if the tilted measurement interface is available on the parent
        /// sensor.
        /// </remarks>
        /// <example> Determine if the parent sensor supports the tilted measurement interface.
        /// <code language="c#">
        /// if (sensor.IsProviding(SsiTiltedMeasurementBase.InterfaceType))
        /// // enable application features that rely on the presence of this capability
        /// </code>
        /// </example>
        public TorvaDor.InterfaceType InterfaceType => InterfaceTypeGnss.TiltedMeasurement;

        #endregion Private Values
    }
}
