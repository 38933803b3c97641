using System;
using System.Collections.Generic;

using TorvaDor;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Point;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// The Scanner object allows control of a supported surveying instrument with scanning mechanics.
    /// </summary>
    public abstract class SsiScannerBase : ISsiScanner, ISsiInterface
    {
        /// <summary>
        /// Keeps track of the <see cref="ScanState"/>.
        /// </summary>
        private ScanState _scanningState;

        /// <summary>
        /// Tracks the latest provided <see cref="IScanEstimate"/>.
        /// </summary>
        protected IScanEstimate LatestScanEstimate;

        /// <summary>
        /// This object holds the event handler field for <see cref="ScanData"/>.
        /// </summary>
        private EventHandler<ScanDataEventArgs> _scanDataEvent;

        /// <summary>
        /// This object holds the event handler field for <see cref="ScanProgress"/>.
        /// </summary>
        private EventHandler<ScanProgressEventArgs> _scanProgressEvent;

        /// <summary>
        /// This object holds the event handler field for <see cref="ScanStateChanged"/>.
        /// </summary>
        private EventHandler<ScanStateChangeEventArgs> _scanStateChangeEvent;

        /// <summary>
        /// This object holds the event handler field for <see cref="ScanFile"/>.
        /// </summary>
        private EventHandler<ScanFileEventArgs> _scanFileEvent;

        /// <summary>
        /// This object holds the event handler field for <see cref="InstrumentMovedSinceLastScan"/>.
        /// </summary>
        private EventHandler<EventArgs> _instrumentMovedSinceLastScan;

        /// <summary>
        /// Provides a means to an instrument specific implementation of <see cref="IScanParameter"/> creation. 
        /// </summary>
        /// <returns>The newly created <see cref="IScanParameter"/> object.</returns>
        /// <exception cref="InvalidOperationException">A new instance of this object cannot be created in the <see cref="ScanState"/> this scanner is currently in.</exception>
        /// <exception cref="OperationFailedException">The operation to create a new instance of <see cref="IScanParameter"/> was not successful.</exception>
        public abstract IScanParameter CreateScanParameter();

        /// <summary>
        /// Instance of <see cref="SensorBase"/> to send onward to events.
        /// </summary>
        private readonly SensorBase _sensorObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="SsiScannerBase"/> class.
        /// </summary>
        /// <param name="sensor">The <see cref="SensorBase"/> object that uses this scanner.</param>
        protected SsiScannerBase(SensorBase sensor)
        {
            _sensorObject = sensor;
        }

        /// <inheritdoc/>
        public virtual event EventHandler<ScanDataEventArgs> ScanData // Interface member so it must be public
        {
            add
            {
                EventHandler<ScanDataEventArgs> oldHandler;
                var eventHandler = _scanDataEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanDataEventArgs>) Delegate.Combine(oldHandler, value);

                    // CompareExchange returns the value that was in the field. If another thread
                    // changed it since the read, that value differs from oldHandler, the loop
                    // retries with it, and neither subscription is lost.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanDataEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }

            // Removing a handler that was never added leaves the list unchanged. Delegate.Remove
            // of the last handler yields null, which the Fire methods treat as having no
            // subscribers.
            remove
            {
                EventHandler<ScanDataEventArgs> oldHandler;
                var eventHandler = _scanDataEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanDataEventArgs>) Delegate.Remove(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanDataEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }
        }

        /// <inheritdoc/>
        public virtual event EventHandler<ScanProgressEventArgs> ScanProgress // Interface member so it must be public
        {
            add
            {
                EventHandler<ScanProgressEventArgs> oldHandler;
                var eventHandler = _scanProgressEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanProgressEventArgs>) Delegate.Combine(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanProgressEvent, newHandler, oldHandler);
                } 
                while ((object)eventHandler != oldHandler);
            }

            remove
            {
                EventHandler<ScanProgressEventArgs> oldHandler;
                var eventHandler = _scanProgressEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanProgressEventArgs>) Delegate.Remove(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanProgressEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }
        }

        /// <inheritdoc/>
        public virtual event EventHandler<ScanStateChangeEventArgs> ScanStateChanged // Interface member so it must be public
        {
            add
            {
                EventHandler<ScanStateChangeEventArgs> oldHandler;
                var eventHandler = _scanStateChangeEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanStateChangeEventArgs>) Delegate.Combine(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanStateChangeEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }

            remove
            {
                EventHandler<ScanStateChangeEventArgs> oldHandler;
                var eventHandler = _scanStateChangeEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanStateChangeEventArgs>) Delegate.Remove(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanStateChangeEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }
        }

        /// <inheritdoc/>
        public virtual event EventHandler<ScanFileEventArgs> ScanFile // Interface member so it must be public
        {
            add
            {
                EventHandler<ScanFileEventArgs> oldHandler;
                var eventHandler = _scanFileEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanFileEventArgs>) Delegate.Combine(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanFileEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }

            remove
            {
                EventHandler<ScanFileEventArgs> oldHandler;
                var eventHandler = _scanFileEvent;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<ScanFileEventArgs>) Delegate.Remove(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _scanFileEvent, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }
        }

        /// <inheritdoc/>
        public virtual event EventHandler<EventArgs> InstrumentMovedSinceLastScan // Interface member so it must be public
        {
            add
            {
                EventHandler<EventArgs> oldHandler;
                var eventHandler = _instrumentMovedSinceLastScan;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<EventArgs>) Delegate.Combine(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _instrumentMovedSinceLastScan, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }

            remove
            {
                EventHandler<EventArgs> oldHandler;
                var eventHandler = _instrumentMovedSinceLastScan;

                do
                {
                    oldHandler = eventHandler;
                    var newHandler = (EventHandler<EventArgs>) Delegate.Remove(oldHandler, value);

                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _instrumentMovedSinceLastScan, newHandler, oldHandler);
                }
                while ((object)eventHandler != oldHandler);
            }
        }

        /// <inheritdoc/>
        public virtual ScanState ScanningState
        {
            get => _scanningState;

            protected set
            {
                // Assigning the current state again raises no event, so repeated calls from
                // progress or data callbacks report each transition only once.
                if (value == _scanningState)
                    return;

                // The field is written before handlers run, so a handler that reads ScanningState
                // already sees the new value.
                _scanningState = value;

                // Copy the delegate to a local first. A concurrent remove could otherwise set the
                // field to null between the null check and the invoke.
                EventHandler<ScanStateChangeEventArgs> handler = _scanStateChangeEvent;
                if (handler == null)
                    return;

                // Unlike the other events, state changes are raised with this scanner as sender
                // rather than the sensor object.
                handler(this, new ScanStateChangeEventArgs(_scanningState));
            }
        }

        /// <summary>
        /// Changes the <see cref="ScanState"/> to <see cref="ScanState.ScanComplete"/> if the scan was finishing (<see cref="ScanState.ScanFinishing"/>), 
        /// otherwise changes the state to <see cref="ScanState.Stopped"/>
        /// </summary>
        protected void FireScanComplete()
        {
            // Only a scan that was finishing counts as complete. From any other state, including
            // running or suspended, this reports Stopped. If the state is already Stopped, the
            // setter raises no event.
            ScanningState = ScanningState == ScanState.ScanFinishing ? ScanState.ScanComplete : ScanState.Stopped;
        }

        /// <inheritdoc/>
        public virtual void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            // The first batch of points shows the scan is really running, so a scan still marked
            // as preparing is promoted before the data is forwarded.
            if (ScanningState == ScanState.ScanPreparing)
                ScanningState = ScanState.ScanRunning;

            // Points that arrive after a stop are dropped. This check follows the promotion above,
            // so Stopped is never overridden by late data.
            if (ScanningState == ScanState.Stopped)
                return;

            var handler = _scanDataEvent;
            if (handler == null)
                return;

            // Data, file, movement and progress events are raised with the owning sensor as
            // sender, not this scanner.
            handler(_sensorObject, new ScanDataEventArgs(pointSet, format));
        }

        /// <summary>
        /// Method to call to fire the ScanFile event implemented by derived classes.
        /// </summary>
        /// <param name="fileInfo">The <see cref="IFileInfo"/> object to be used to initialize the <see cref="ScanFileEventArgs"/> object.</param>
        protected void FireScanFileEvent(IFileInfo fileInfo)
        {
            // Copy the handler to a local so a concurrent unsubscribe cannot null it between the
            // check and the invoke.
            var handler = _scanFileEvent;
            if (handler == null)
                return;

            handler(_sensorObject, new ScanFileEventArgs(fileInfo));
        }

        /// <summary>
        /// Method to call to fire the <see cref="EventArgs"/> event <see cref="InstrumentMovedSinceLastScan"/> implemented in derived classes.
        /// </summary>
        protected void FireInstrumentMovedSinceLastScanEvent()
        {
            // Same local copy as the other Fire methods. With no subscribers the call is a no-op.
            var handler = _instrumentMovedSinceLastScan;
            if (handler == null)
                return;

            handler(_sensorObject, EventArgs.Empty);
        }

        /// <summary>
        /// Method to fire the scan progress event
        /// </summary>
        /// <param name="scanEstimate">The current estimate for the running scan.</param>
        /// <param name="percentage">The progress of the running scan.</param>
        public virtual void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage)
        {
            // Scan progress status events are provided repeatedly - only signal ScanStateChanged once progress has been made.
            if (percentage > double.Epsilon && (ScanningState == ScanState.ScanPreparing || ScanningState == ScanState.ScanResuming))
            {
                // A percentage of zero, or anything not above double.Epsilon, leaves the state
                // unchanged. Both preparing and resuming move to running only once real progress
                // is reported.
                ScanningState = ScanState.ScanRunning;
            }

            // After a stop, progress updates neither refresh LatestScanEstimate nor reach
            // subscribers.
            if (ScanningState == ScanState.Stopped)
                return;

            // The estimate is stored even when nobody listens to ScanProgress, so derived classes
            // can read the latest value without subscribing.
            LatestScanEstimate = scanEstimate;

            var handler = _scanProgressEvent;
            if (handler == null)
                return;

            handler(_sensorObject, new ScanProgressEventArgs(percentage, scanEstimate));
        }

        /// <inheritdoc/>
        public abstract void StartScan(IScanParameter scanParameter);

        /// <summary>
        /// Starts a new asynchronous scan.
        /// </summary>
        /// <param name="scanParameter">The <see cref="IScanParameter"/> specific to the <see cref="SensorBase"/> setting up a scanning job.</param>
        /// <param name="callback">Callback when <see cref="BeginStartScan(IScanParameter, AsyncCallback)"/> is complete.</param>
        /// <param name="state">State object for the async operation.</param>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <returns>Asynchronous result.</returns>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state)
        {
            // Runs the derived StartScan through AsyncHelper. Exceptions from StartScan are
            // expected to surface when EndStartScan is called with the returned result.
            return AsyncHelper.BeginMethod(StartScan, scanParameter, callback, state);
        }

        /// <summary>
        /// Starts a new asynchronous scan.
        /// </summary>
        /// <param name="scanParameter">The <see cref="IScanParameter"/> specific to the <see cref="SensorBase"/> setting up a scanning job.</param>
        /// <param name="callback">Callback when <see cref="BeginStartScan(IScanParameter, AsyncCallback)"/> is complete.</param>
        /// <returns>Asynchronous result.</returns>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback)
        {
            // Convenience overload with no caller state object.
            return BeginStartScan(scanParameter, callback, null);
        }

        /// <summary>
        /// Complete the asynchronous scan.
        /// </summary>
        /// <param name="asyncResult">The corresponding asynchronous result to <see cref="SsiScannerBase.BeginStartScan(IScanParameter, AsyncCallback)"/>.</param>
        /// <exception cref="ArgumentNullException">The supplied argument is null.</exception>
        /// <exception cref="ArgumentException">The (generic) arguments provided to the method are not valid.</exception>
        /// <exception cref="InvalidOperationException">The <paramref name="asyncResult"/> was not allowed to complete before being cancelled.</exception>
        public virtual void EndStartScan(IAsyncResult asyncResult)
        {
            // Blocks until the matching begin call has finished and rethrows any failure from it.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc/>
        public abstract void StopScan();

        /// <summary>
        /// Stops the running scanning job asynchronously.
        /// </summary>
        /// <param name="callback">Callback when <see cref="BeginStopScan(AsyncCallback)"/> is complete.</param>
        /// <param name="state">State object for the async operation.</param>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <returns>Asynchronous result.</returns>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback, object state)
        {
            // Wraps the derived StopScan the same way as BeginStartScan.
            return AsyncHelper.BeginMethod(StopScan, callback, state);
        }

        /// <summary>
        /// Stops the running scanning job asynchronously.
        /// </summary>
        /// <param name="callback">Callback when <see cref="BeginStopScan(AsyncCallback, object)"/> is complete.</param>
        /// <returns>Asynchronous result.</returns>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback)
        {
            // Convenience overload with no caller state object.
            return BeginStopScan(callback, null);
        }

        /// <summary>
        /// Complete the asynchronous stop scan.
        /// </summary>
        /// <param name="asyncResult">The corresponding asynchronous result to <see cref="BeginStopScan(AsyncCallback, object)"/>.</param>
        /// <exception cref="ArgumentNullException">The supplied argument is null.</exception>
        /// <exception cref="ArgumentException">The (generic) arguments provided to the method are not valid.</exception>
        /// <exception cref="InvalidOperationException">The <paramref name="asyncResult"/> was not allowed to complete before being cancelled.</exception>
        public virtual void EndStopScan(IAsyncResult asyncResult)
        {
            // Must receive the result returned by BeginStopScan.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Suspends the running scanning job.
        /// </summary>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        public abstract void SuspendScan();

        /// <summary>
        /// Suspends the running scanning job asynchronously.
        /// </summary>
        /// <param name="callback">Callback when <see cref="BeginSuspendScan(AsyncCallback)"/> is complete.</param>
        /// <param name="state">State object for the async operation.</param>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <returns>Asynchronous result.</returns>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback, object state)
        {
            // Wraps the derived SuspendScan. State transitions are left to the derived
            // implementation.
            return AsyncHelper.BeginMethod(SuspendScan, callback, state);
        }

        /// <summary>
        /// Suspends the running scanning job asynchronously.
        /// </summary>
        /// <param name="callback">Callback when <see cref="BeginSuspendScan(AsyncCallback, object)"/> is complete.</param>
        /// <returns>Asynchronous result.</returns>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback)
        {
            // Convenience overload with no caller state object.
            return BeginSuspendScan(callback, null);
        }

        /// <summary>
        /// Complete the asynchronous suspend scan.
        /// </summary>
        /// <param name="asyncResult">The corresponding asynchronous result to <see cref="BeginSuspendScan(AsyncCallback, object)"/>.</param>
        /// <exception cref="ArgumentNullException">The supplied argument is null.</exception>
        /// <exception cref="ArgumentException">The (generic) arguments provided to the method are not valid.</exception>
        /// <exception cref="InvalidOperationException">The <paramref name="asyncResult"/> was not allowed to complete before being cancelled.</exception>
        public virtual void EndSuspendScan(IAsyncResult asyncResult)
        {
            // Must receive the result returned by BeginSuspendScan.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Resumes the previously suspended scanning job.
        /// </summary>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        public abstract void ResumeScan();

        /// <summary>
        /// Resumes the previously suspended scanning job asynchronously.
        /// </summary>
        /// <param name="callback">Callback when <see cref="BeginResumeScan(AsyncCallback)"/> is complete.</param>
        /// <param name="state">State object for the async operation.</param>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <returns>Asynchronous result.</returns>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback, object state)
        {
            // Wraps the derived ResumeScan. The move from resuming to running happens only in
            // FireScanStatusUpdateEvent once progress is above zero.
            return AsyncHelper.BeginMethod(ResumeScan, callback, state);
        }

        /// <summary>
        /// Resumes the previously suspended scanning job asynchronously.
        /// </summary>
        /// <param name="callback">Callback when <see cref="BeginResumeScan(AsyncCallback)"/> is complete.</param>
        /// <returns>Asynchronous result.</returns>
        /// <exception cref="InvalidOperationException">Object is in wrong scanning state for invoking this method.</exception>
        /// <exception cref="OperationTimeoutException">The operation timed out, an instrument accessed by this object may be malfunctioning.</exception>
        /// <sideeffect>Overwrites any state that has been provided to this object.</sideeffect>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback)
        {
            // Convenience overload with no caller state object.
            return BeginResumeScan(callback, null);
        }

        /// <summary>
        /// Complete the asynchronous resume scan.
        /// </summary>
        /// <param name="asyncResult">The corresponding asynchronous result to <see cref="SsiScannerBase.BeginResumeScan(AsyncCallback)"/>.</param>
        /// <exception cref="ArgumentNullException">The supplied argument is null.</exception>
        /// <exception cref="ArgumentException">The (generic) arguments provided to the method are not valid.</exception>
        /// <exception cref="InvalidOperationException">The <paramref name="asyncResult"/> was not allowed to complete before being cancelled.</exception>
        public virtual void EndResumeScan(IAsyncResult asyncResult)
        {
            // Must receive the result returned by BeginResumeScan.
            AsyncHelper.EndMethod(asyncResult);
        }
        
        /// <summary>
        /// Gets the type of this interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed for every scanner, regardless of the derived instrument.
                return InterfaceTypeScanner.Scanner;
            }
        }
    }
}
