/*
 * Gives positioning drivers a shared base that keeps a streaming state, publishes two events and
 * maps asynchronous begin/end calls onto abstract synchronous start and stop operations.
 * Subclasses supply the supported parameter types, parameter creation, StartPositioning and
 * StopPositioning, and report progress by setting CurrentStreamingState and by calling
 * OnNewPositioningObservations. Each batch of observations is passed with the owning sensor to
 * CoordinateTransformation before subscribers receive it, and failures on that path are logged
 * through the owner rather than thrown. Both events keep their handlers in private delegate fields
 * updated with Interlocked.CompareExchange loops instead of locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public abstract class SsiPositioningBase : ISsiPositioning
    {
        #region private types/consts/fields/ctor/private members

        /// <summary>
        /// The sensor given at construction; it is cast to SensorBase to transform coordinates and
        /// to write error logs.
        /// </summary>
        private readonly ISensor MyOwner;

        protected SsiPositioningBase(ISensor sensor)
        {
            MyOwner = sensor;
            // Sets the field directly, not the property, so construction raises no
            // StreamingStateChanged event.
            StreamingState = StreamingState.Disabled;
        }
        #endregion

        #region ISsiPositioning

        /// <summary>
        /// <see cref="ISsiPositioning.ListSupportedPositioningParameterTypes"/>
        /// </summary>
        public abstract IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes();

        /// <see cref="TorvaDor.Interfaces.StreamingState"/>
        protected StreamingState StreamingState;

        #region ISsiStreamingStateThrows
        /// <see cref="TorvaDor.Interfaces.ISsiStreamingStateThrows.StreamingStateChanged"/>
        private System.EventHandler<StreamingStateChangedEventArgs> _StreamingStateChanged;
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            add
            {
                System.EventHandler<StreamingStateChangedEventArgs> updated;
                // Builds a new delegate with the handler appended and tries to swap it in with
                // CompareExchange, repeating until the value CompareExchange returns equals the
                // delegate just built; no lock is taken, so an add racing with another add or
                // remove retries against the newer list.
                System.EventHandler<StreamingStateChangedEventArgs> streamingstatechanged = this._StreamingStateChanged;
                do
                {
                    updated = streamingstatechanged;
                    // Delegate.Combine with a null current value yields just the new handler, so
                    // the first subscriber needs no special case.
                    updated = (System.EventHandler<StreamingStateChangedEventArgs>)System.Delegate.Combine(updated, value);
                    streamingstatechanged = System.Threading.Interlocked.CompareExchange<System.EventHandler<StreamingStateChangedEventArgs>>(ref _StreamingStateChanged, updated, streamingstatechanged);
                } while (streamingstatechanged != updated);
            }
            remove
            {
                System.EventHandler<StreamingStateChangedEventArgs> updated;
                // Mirrors the add loop with Delegate.Remove, which drops the last matching
                // occurrence of the handler; removing a handler that was never added leaves the
                // list as it is, and removing the only one leaves null.
                System.EventHandler<StreamingStateChangedEventArgs> streamingstatechanged = this._StreamingStateChanged;
                do
                {
                    updated = streamingstatechanged;
                    updated = (System.EventHandler<StreamingStateChangedEventArgs>)System.Delegate.Remove(updated, value);
                    streamingstatechanged = System.Threading.Interlocked.CompareExchange<System.EventHandler<StreamingStateChangedEventArgs>>(ref _StreamingStateChanged, updated, streamingstatechanged);
                } while (streamingstatechanged != updated);
            }
        }

        /// <see cref="TorvaDor.Interfaces.ISsiStreamingStateThrows.CurrentStreamingState"/>
        public StreamingState CurrentStreamingState
        {
            get { return StreamingState; }
            // Assigning always raises StreamingStateChanged, even when the new value equals the
            // old one, and the field is written first so handlers that read CurrentStreamingState
            // see the new value; handlers run synchronously on the setter's thread.
            protected set
            {
                StreamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>Raises the <see cref="StreamingStateChanged"/> event.</summary>
        /// <param name="e">A <see cref="TorvaDor.Interfaces.StreamingStateChangedEventArgs"/> 
        /// that contains the event data.</param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the field into a local means a concurrent removal that sets the field to
            // null between the check and the call cannot turn the invocation into a null call.
            var threadSafeEvent = _StreamingStateChanged;
            if (threadSafeEvent != null)
            {
                threadSafeEvent(sender, e);
            }
        }

        /// <summary>Raises the <see cref="NewPositioningObservations"/> event.</summary>
        /// <param name="e">A <see cref="TorvaDor.Interfaces.Gnss.Positioning.PositioningObservationEventArgs"/> 
        /// that contains the event data.</param>
        protected virtual void OnNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            // Order matters here: coordinates are transformed first and subscribers are called
            // only after TransformCoordinates has returned.
            try
            {
                // Both casts are direct: an owner that is not a SensorBase, or observations that
                // are not an ObservationContainer, throw InvalidCastException here, which the
                // catch below handles, and no subscriber is called for that batch.
                CoordinateTransformation.TransformCoordinates((SensorBase) MyOwner, (ObservationContainer) e.GetObservations());
                var threadSafeEvent = _NewPositioningObservations;
                if(threadSafeEvent == null)
                {
                }
                else
                {
                    // If a handler throws, later handlers in the invocation list are not called
                    // and the exception goes to the catch block.
                    threadSafeEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown; the message is written to the owner's error log,
                // and when the owner is not a SensorBase it is dropped without a trace.
                var sensorBase = MyOwner as SensorBase;
                if(sensorBase == null)
                {
                }
                else
                {
                    sensorBase.ErrorLog("SsiPositioningBase", "OnNewPositioningObservations get exception: {0}", ex.Message);
                }
            }
        }

        #endregion

        #region ISsiPositioningNewPositioningObservations

        /// <see cref="ISsiPositioning.NewPositioningObservations"/>
        private System.EventHandler<PositioningObservationEventArgs> _NewPositioningObservations;
        public virtual event EventHandler<PositioningObservationEventArgs> NewPositioningObservations
        {
            add
            {
                System.EventHandler<PositioningObservationEventArgs> updated;
                // Same CompareExchange retry scheme as StreamingStateChanged, applied to the
                // observation handlers.
                System.EventHandler<PositioningObservationEventArgs> newpositioningobservations = this._NewPositioningObservations;
                do
                {
                    updated = newpositioningobservations;
                    updated = (System.EventHandler<PositioningObservationEventArgs>)System.Delegate.Combine(updated, value);
                    newpositioningobservations = System.Threading.Interlocked.CompareExchange<System.EventHandler<PositioningObservationEventArgs>>(ref _NewPositioningObservations, updated, newpositioningobservations);
                } while (newpositioningobservations != updated);
            }
            remove
            {
                System.EventHandler<PositioningObservationEventArgs> updated;
                System.EventHandler<PositioningObservationEventArgs> newpositioningobservations = this._NewPositioningObservations;
                do
                {
                    updated = newpositioningobservations;
                    updated = (System.EventHandler<PositioningObservationEventArgs>)System.Delegate.Remove(updated, value);
                    newpositioningobservations = System.Threading.Interlocked.CompareExchange<System.EventHandler<PositioningObservationEventArgs>>(ref _NewPositioningObservations, updated, newpositioningobservations);
                } while (newpositioningobservations != updated);
            }
        }
        #endregion

        #region ISsiPositioning

        /// <see cref="ISsiPositioning.StartPositioning"/>
        public abstract void StartPositioning(PositioningSettings settings);

        /// <see cref="ISsiPositioning.IsSupported"/>
        public virtual bool IsSupported(PositioningParameterType positioningParameterType)
        {
            // Re-enumerates the subclass list on each call and tests membership with LINQ
            // Contains; for example, if the list yields only two types, any third type returns
            // false.
            return ListSupportedPositioningParameterTypes().Contains(positioningParameterType);
        }

        /// <see cref="ISsiPositioning.CreatePositioningParameter"/>
        public abstract IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType);

        /// <see cref="ISsiPositioning.BeginStartPositioning(PositioningSettings, AsyncCallback, object)"/>
        public virtual IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback, object state)
        {
            // Hands StartPositioning and the settings to AsyncHelper.BeginMethod; the returned
            // IAsyncResult is what EndStartPositioning expects.
            return AsyncHelper.BeginMethod<PositioningSettings>(StartPositioning, settings, callback, state);
        }

        /// <see cref="ISsiPositioning.BeginStartPositioning(PositioningSettings, AsyncCallback)"/>
        public virtual IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback)
        {
            // Convenience overload that passes null as the state object.
            return BeginStartPositioning(settings, callback, null);
        }

        /// <summary> 
        /// <see cref="ISsiPositioning.EndStartPositioning"/>
        /// </summary>
        public virtual void EndStartPositioning(IAsyncResult asyncResult)
        {
            // Passing the result of BeginStartPositioning to AsyncHelper.EndMethod completes the
            // pair.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// <see cref="ISsiPositioning.StopPositioning"/>
        /// </summary>  
        public abstract void StopPositioning();

        /// <see cref="ISsiPositioning.BeginStopPositioning(AsyncCallback, object)"/>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback, object state)
        {
            // Same pattern for StopPositioning, which takes no settings.
            return AsyncHelper.BeginMethod(StopPositioning, callback, state);
        }

        /// <see cref="ISsiPositioning.BeginStopPositioning(AsyncCallback)"/>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback)
        {
            return BeginStopPositioning(callback, null);
        }

        /// <see cref="ISsiPositioning.EndStopPositioning"/>
        public virtual void EndStopPositioning(IAsyncResult asyncResult)
        {
            // Pairs with BeginStopPositioning through AsyncHelper.EndMethod.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
        #endregion

        #region ISsiInterface

        /// <see cref="ISsiInterface.InterfaceType"/>
        public InterfaceType InterfaceType
        {
            // Every subclass reports the Positioning GNSS interface type; this getter is not
            // virtual, so it cannot be overridden.
            get { return InterfaceTypeGnss.Positioning; }
        }

        #endregion
    }
}
