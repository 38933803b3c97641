using System;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;

/// <summary>
/// Base implementation of ISsiIdleData. Driver computer fires events for both streaming state changes and
/// received idle data. 
/// 
/// Driver maintains and updates the value for the CurrentStreamingState property.
/// </summary>
public abstract class SsiIdleDataBase : ISsiIdleData
{
    protected SsiIdleDataBase()
    {
        // Until a driver assigns a state, readers see Unknown. The field is set directly here, so
        // no StreamingStateChanged event fires during construction.
        _currentMeasurementState = StreamingState.Unknown;
    }

    /// <summary>
    /// Gets or sets the current streaming state. Firing the StreamingStateChanged event is incorporated. 
    /// </summary>
    public StreamingState CurrentStreamingState
    {
        get
        {
            return _currentMeasurementState;
        }
        protected set
        {
            _currentMeasurementState = value;
            // The event is raised on every assignment, even when the new value equals the old one,
            // and it runs on the setter's thread before the setter returns.
            FireStreamingStateChangedEvent(this, new StreamingStateChangedEventArgs(value));
        }
    }
    /// <summary>
    /// Runs synchronously. BeginStartStreamingIdleData wraps it through AsyncHelper, so overrides
    /// must not assume they run on the caller's thread.
    /// </summary>
    public abstract void StartStreamingIdleData();
    public abstract void StopStreamingIdleData();
    private StreamingState _currentMeasurementState;

    #region Events Implementation

    /// <summary>
    /// Occurs when stream state is changed. Handlers are added and removed in a thread-safe way.
    /// </summary>
    public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
    {
        add
        {
            EventHandler<StreamingStateChangedEventArgs>? snapshot;
            do
            {
                // Snapshot the current invocation list; if another thread swaps the field before
                // CompareExchange, the comparison fails and the loop retries with the fresh list,
                // so no concurrent subscription is lost.
                snapshot = _StreamingStateChangedEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _StreamingStateChangedEvent, (EventHandler<StreamingStateChangedEventArgs>?)Delegate.Combine(snapshot, value), snapshot) != snapshot);
        }
        remove
        {
            EventHandler<StreamingStateChangedEventArgs>? snapshot;
            do
            {
                // Same retry loop as add. Delegate.Remove returns null when the last handler goes,
                // leaving the field null so firing skips it.
                snapshot = _StreamingStateChangedEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _StreamingStateChangedEvent, (EventHandler<StreamingStateChangedEventArgs>?)Delegate.Remove(snapshot, value), snapshot) != snapshot);
        }
    }

    /// <summary>
    /// Occurs when idle data changes. Handlers are added and removed in a thread-safe way.
    /// </summary>
    public virtual event EventHandler<IdleDataChangedEventArgs>? IdleDataChanged
    {
        add
        {
            EventHandler<IdleDataChangedEventArgs>? snapshot;
            do
            {
                // Same compare-and-swap retry as the streaming-state add, applied to the idle-data
                // handler list.
                snapshot = _IdleDataChangedEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _IdleDataChangedEvent, (EventHandler<IdleDataChangedEventArgs>?)Delegate.Combine(snapshot, value), snapshot) != snapshot);
        }
        remove
        {
            EventHandler<IdleDataChangedEventArgs>? snapshot;
            do
            {
                snapshot = _IdleDataChangedEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _IdleDataChangedEvent, (EventHandler<IdleDataChangedEventArgs>?)Delegate.Remove(snapshot, value), snapshot) != snapshot);
        }
    }

    #endregion

    #region ReceivedData

    protected virtual void OnIdleDataChanged(object sender, IdleDataChangedEventArgs e)
    {
        // Copy to a local first so a handler removed on another thread after the null check cannot
        // turn the call into a null dereference.
        EventHandler<IdleDataChangedEventArgs>? handler = _IdleDataChangedEvent;
        if (handler == null)
        {
            return;
        }
        handler(sender, e);
    }
    private EventHandler<IdleDataChangedEventArgs>? _IdleDataChangedEvent;

    #endregion

    #region StreamingState

    /// <summary>
    /// Fires the StreamingStateChanged event.
    /// </summary>
    private void FireStreamingStateChangedEvent(object? sender, StreamingStateChangedEventArgs e)
    {
        // Same local copy as OnIdleDataChanged. A handler that throws propagates out of the
        // CurrentStreamingState setter after the new value is already stored.
        EventHandler<StreamingStateChangedEventArgs>? handler = _StreamingStateChangedEvent;
        if (handler == null)
        {
            return;
        }
        handler(sender, e);
    }
    private EventHandler<StreamingStateChangedEventArgs>? _StreamingStateChangedEvent;

    #endregion

    #region Start, Stop

    /// <summary>
    /// Begins an asynchronous request to start the instruments idle data streaming.
    /// </summary>
    /// <param name="asyncCallback">When the request is processed on the instrument, this object references the method
    /// to execute the callback will execute in a separate thread.</param>
    /// <param name="state">User-defined state information that will be passed to callback.</param>
    /// <returns>IAsyncResult</returns>
    public virtual IAsyncResult BeginStartStreamingIdleData(AsyncCallback? asyncCallback, object? state)
        => AsyncHelper.BeginMethod(StartStreamingIdleData, asyncCallback, state);

    /// <summary>
    /// Begins an asynchronous request to start the instruments idle data streaming.
    /// </summary>
    /// <param name="asyncCallback">When the request is processed on the instrument, this object references the method
    /// to execute the callback will execute in a separate thread.</param>
    /// <returns>IAsyncResult</returns>
    public virtual IAsyncResult BeginStartStreamingIdleData(AsyncCallback? asyncCallback)
        => BeginStartStreamingIdleData(asyncCallback, null);

    /// <summary>
    /// Ends a call to BeginStartStreamingIdleData.
    /// </summary>
    public virtual void EndStartStreamingIdleData(IAsyncResult asyncResult)
        => AsyncHelper.EndMethod(asyncResult);

    /// <summary>
    /// Begins an asynchronous request to stop the instruments idle data streaming.
    /// </summary>
    /// <param name="asyncCallback">When the request is processed on the instrument, this object references the method
    /// to execute the callback will execute in a separate thread.</param>
    /// <param name="state">User-defined state information that will be passed to callback.</param>
    /// <returns>IAsyncResult</returns>
    public virtual IAsyncResult BeginStopStreamingIdleData(AsyncCallback? asyncCallback, object? state)
        => AsyncHelper.BeginMethod(StopStreamingIdleData, asyncCallback, state);

    /// <summary>
    /// Begins an asynchronous request to stop the instruments idle data streaming.
    /// </summary>
    /// <param name="asyncCallback">When the request is processed on the instrument, this object references the method
    /// to execute the callback will execute in a separate thread.</param>
    /// <returns>IAsyncResult</returns>
    public virtual IAsyncResult BeginStopStreamingIdleData(AsyncCallback? asyncCallback)
        => BeginStopStreamingIdleData(asyncCallback, null);

    /// <summary>
    /// Ends a call to BeginStopStreamingIdleData.
    /// </summary>
    public virtual void EndStopStreamingIdleData(IAsyncResult asyncResult)
        => AsyncHelper.EndMethod(asyncResult);

    #endregion Start, Stop

    #region Interface Properties

    /// <summary>
    /// Constant per type, so callers can identify this interface without checking the concrete
    /// driver class.
    /// </summary>
    public InterfaceType InterfaceType => InterfaceTypeTotalStation.IdleData;
    #endregion
}
