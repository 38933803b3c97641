/*
 * Abstract base for a measure-points interface: subclasses supply the supported parameter types,
 * parameter creation, Measure and CancelMeasure. They report progress by assigning
 * MeasurementState through the protected setter, which raises MeasurementStateChanged. They pass
 * observations to FireDataEvent, which raises Data only while the state is Measurement. The
 * Begin/End methods hand Measure and CancelMeasure to AsyncHelper. Subscriptions to both events
 * use lock-free compare-exchange loops, so handlers can be added or removed from any thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;

/// <summary>
/// Base implementation of ISsiMeasurePoints. Driver computer fires events for both measurement state changes and
/// received measurement data. 
/// 
/// Driver maintains and updates the value for the MeasurementState property.
/// </summary>
public abstract class SsiMeasurePointsBase : ISsiMeasurePoints
{
    /// <summary>
    /// Gets or sets the current measurement state. Firing the MeasurementStateChanged event is incorporated. 
    /// </summary>
    public MeasurementState MeasurementState
    {
        get
        {
            return _currentMeasurementState;
        }
        protected set
        {
            // The field is stored before the event is raised, so handlers that read
            // MeasurementState see the new value. There is no equality check, so assigning the
            // same state again still raises the event.
            _currentMeasurementState = value;
            FireMeasurementStateChangedEvent(this, new MeasurementStateChangedEventArgs(value));
        }
    }
    public abstract IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes();
    public abstract IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);
    public abstract void Measure(IEnumerable<IMeasurementParameter> parameters);
    public abstract void CancelMeasure();
    /// <summary>
    /// Starting at Unknown means FireDataEvent discards all data until a subclass sets the state to
    /// Measurement.
    /// </summary>
    private MeasurementState _currentMeasurementState = MeasurementState.Unknown;

    #region Events Implementation

    /// <summary>
    /// Occurs when measurement data is received. Handlers are added and removed in a thread-safe way.
    /// </summary>
    public virtual event EventHandler<MeasureDataEventArgs>? Data
    {
        add
        {
            EventHandler<MeasureDataEventArgs>? snapshot;
            // Each pass reads the current delegate and builds a combined one. CompareExchange
            // publishes it only if the field still equals the snapshot; if another thread changed
            // it in between, the loop retries with the newer list.
            do
            {
                snapshot = _dataEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _dataEvent, (EventHandler<MeasureDataEventArgs>?)Delegate.Combine(snapshot, value), snapshot) != snapshot);
        }
        remove
        {
            EventHandler<MeasureDataEventArgs>? snapshot;
            // Delegate.Remove returns the source unchanged when the handler is not subscribed, so
            // removing an unknown handler is a no-op.
            do
            {
                snapshot = _dataEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _dataEvent, (EventHandler<MeasureDataEventArgs>?)Delegate.Remove(snapshot, value), snapshot) != snapshot);
        }
    }

    /// <summary>
    /// Occurs when the measurement state changes. Handlers are added and removed in a thread-safe way.
    /// </summary>
    public virtual event EventHandler<MeasurementStateChangedEventArgs>? MeasurementStateChanged
    {
        add
        {
            EventHandler<MeasurementStateChangedEventArgs>? snapshot;
            do
            {
                snapshot = _stateChangedEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _stateChangedEvent, (EventHandler<MeasurementStateChangedEventArgs>?)Delegate.Combine(snapshot, value), snapshot) != snapshot);
        }
        remove
        {
            EventHandler<MeasurementStateChangedEventArgs>? snapshot;
            do
            {
                snapshot = _stateChangedEvent;
            } while (System.Threading.Interlocked.CompareExchange(ref _stateChangedEvent, (EventHandler<MeasurementStateChangedEventArgs>?)Delegate.Remove(snapshot, value), snapshot) != snapshot);
        }
    }

    #endregion

    #region MeasurementData

    /// <summary>
    /// Fires the measurement data received event. This method is called from the desendant implementation
    /// of MeasurePoints. 
    /// </summary>
    protected void FireDataEvent(object sender, IObservationContainer observationsContainer)
    {
        // Data that arrives in any other state, for example after a cancel, is dropped silently
        // without raising an event.
        if (MeasurementState is not MeasurementState.Measurement)
        {
            return;
        }

        // Copying to a local means a concurrent unsubscribe that sets the field to null after the
        // check cannot cause a null invocation.
        EventHandler<MeasureDataEventArgs>? handler = _dataEvent;
        if (handler == null)
        {
            return;
        }
        // Handlers run synchronously on the caller's thread. An exception from one handler
        // propagates to the caller and skips the remaining handlers.
        handler(sender, new MeasureDataEventArgs(observationsContainer));
    }
    private EventHandler<MeasureDataEventArgs>? _dataEvent;

    #endregion

    #region MeasurementState

    /// <summary>
    /// Fires the MeasurementStateChanged event.
    /// </summary>
    private void FireMeasurementStateChangedEvent(object? sender, MeasurementStateChangedEventArgs e)
    {
        // This uses the same local-copy guard. Here the sender is always the instance, passed in
        // by the MeasurementState setter.
        EventHandler<MeasurementStateChangedEventArgs>? handler = _stateChangedEvent;
        if (handler == null)
        {
            return;
        }
        handler(sender, e);
    }
    private EventHandler<MeasurementStateChangedEventArgs>? _stateChangedEvent;
    #endregion

    #region Measurements

    /// <summary>
    /// Measure and its parameters are handed to AsyncHelper. The returned IAsyncResult must be
    /// passed to EndMeasure to complete the call.
    /// </summary>
    public virtual IAsyncResult BeginMeasure(IEnumerable<IMeasurementParameter> parameters,
        AsyncCallback? callback,
        object? state)
        => AsyncHelper.BeginMethod(Measure, parameters, callback, state);

    public virtual IAsyncResult BeginMeasure(IEnumerable<IMeasurementParameter> parameters, AsyncCallback? callback)
        => BeginMeasure(parameters, callback, null);

    public virtual void EndMeasure(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

    public virtual IAsyncResult BeginCancelMeasure(AsyncCallback? callback, object? state)
        => AsyncHelper.BeginMethod(CancelMeasure, callback, state);

    public virtual IAsyncResult BeginCancelMeasure(AsyncCallback? callback) => BeginCancelMeasure(callback, null);

    public virtual void EndCancelMeasure(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

    /// <summary>
    /// The subclass list is enumerated again on every call.
    /// </summary>
    public virtual bool IsSupported(MeasurementParameterType measurementParameterType)
    {
        return ListSupportedMeasurementParameterTypes().Contains(measurementParameterType);
    }

    #endregion Measurements

    #region Interface Properties
    public InterfaceType InterfaceType => InterfaceTypeTotalStation.MeasurePoints;
    #endregion
}
