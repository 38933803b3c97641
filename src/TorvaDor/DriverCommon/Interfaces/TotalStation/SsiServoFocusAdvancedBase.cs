/*
 * Supports advanced servo focus control by adding asynchronous wrappers and two events to a
 * driver's synchronous operations. Derived drivers list the supported parameter types and create,
 * set and get parameters synchronously. This class adds Begin/End pairs through AsyncHelper plus
 * two events. The focus state lives in a protected field. Assigning it through the protected
 * ServoFocusState setter raises ServoFocusStateChanged, while writing the field directly does not.
 * Subscribers for both events are kept in private delegate fields, and these are replaced through
 * a lock-free compare-and-swap loop so that concurrent adds and removes do not overwrite each
 * other.
 */
namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.Interfaces.TotalStation;
    using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;
    using System.Linq;

    public abstract class SsiServoFocusAdvancedBase 
        : ISsiServoFocusAdvanced
    {
        #region ISsiServoFocusAdvanced Members

        /// <summary>
        /// Private backing delegate for ServoFocusStateChanged; the accessors only ever replace it
        /// as a whole through Interlocked.CompareExchange.
        /// </summary>
        private EventHandler<ServoFocusStateChangedEventArgs> 
            ServoFocusStateChangedEventHandler;

        private EventHandler<ServoFocusChangedEventArgs> 
            ServoFocusChangedEventHandler;
        
        public event EventHandler<ServoFocusStateChangedEventArgs> ServoFocusStateChanged
        {
            add
            {
                EventHandler<ServoFocusStateChangedEventArgs> EventHandler;
                EventHandler<ServoFocusStateChangedEventArgs> NewEventHandler = 
                    ServoFocusStateChangedEventHandler;
                // Builds a combined delegate from a snapshot and installs it only if the field
                // still holds that snapshot. CompareExchange returns the field's actual value, so
                // if another thread changed the field in the meantime, the loop retries with that
                // value. Example: the snapshot is A, another thread stores A+B, our exchange fails
                // and returns A+B, and the next pass stores A+B+value.
                do
                {
                    EventHandler = NewEventHandler;
                    EventHandler<ServoFocusStateChangedEventArgs> CombinedEventHandler = 
                        (EventHandler<ServoFocusStateChangedEventArgs>)System.Delegate.Combine(EventHandler, value);
                    NewEventHandler = System.Threading.Interlocked.CompareExchange
                        (ref ServoFocusStateChangedEventHandler, CombinedEventHandler, EventHandler);
                }
                while (EventHandler != NewEventHandler);
            }
            remove
            {
                EventHandler<ServoFocusStateChangedEventArgs> EventHandler;
                EventHandler<ServoFocusStateChangedEventArgs> NewEventHandler = 
                    ServoFocusStateChangedEventHandler;
                do
                {
                    EventHandler = NewEventHandler;
                    // Delegate.Remove drops the last occurrence of value and returns null once the
                    // list is empty, which the raise method treats as having no subscribers;
                    // removing a handler that was never added leaves the list unchanged.
                    EventHandler<ServoFocusStateChangedEventArgs> CombinedEventHandler = 
                        (EventHandler<ServoFocusStateChangedEventArgs>)System.Delegate.Remove(EventHandler, value);
                    NewEventHandler = System.Threading.Interlocked.CompareExchange
                        (ref ServoFocusStateChangedEventHandler, CombinedEventHandler, EventHandler);
                }
                while (EventHandler != NewEventHandler);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap pattern as ServoFocusStateChanged, but this event is
        /// virtual, so a derived class may replace its accessors.
        /// </summary>
        public virtual event EventHandler<ServoFocusChangedEventArgs> ServoFocusChanged
        {
            add
            {
                EventHandler<ServoFocusChangedEventArgs> EventHandler;
                EventHandler<ServoFocusChangedEventArgs> NewEventHandler = 
                    ServoFocusChangedEventHandler;
                do
                {
                    EventHandler = NewEventHandler;
                    EventHandler<ServoFocusChangedEventArgs> CombinedEventHandler = 
                        (EventHandler<ServoFocusChangedEventArgs>)System.Delegate.Combine(EventHandler, value);
                    NewEventHandler = System.Threading.Interlocked.CompareExchange
                        (ref ServoFocusChangedEventHandler, CombinedEventHandler, EventHandler);
                }
                while (EventHandler != NewEventHandler);
            }
            remove
            {
                EventHandler<ServoFocusChangedEventArgs> EventHandler;
                EventHandler<ServoFocusChangedEventArgs> NewEventHandler = 
                    ServoFocusChangedEventHandler;
                do
                {
                    EventHandler = NewEventHandler;
                    EventHandler<ServoFocusChangedEventArgs> CombinedEventHandler = 
                        (EventHandler<ServoFocusChangedEventArgs>)System.Delegate.Remove(EventHandler, value);
                    NewEventHandler = System.Threading.Interlocked.CompareExchange
                        (ref ServoFocusChangedEventHandler, CombinedEventHandler, EventHandler);
                }
                while (EventHandler != NewEventHandler);
            }
        }

        /// <summary>
        /// Because the field is protected, a derived class can assign it directly to change the
        /// state without raising ServoFocusStateChanged.
        /// </summary>
        protected ServoFocusState _servoFocusState;

        public virtual ServoFocusState ServoFocusState
        {
            get
            {
                return _servoFocusState;
            }
            protected set
            {
                // The field is written before the event fires, so handlers that read
                // ServoFocusState see the new value; the event fires on every assignment, even
                // when the value is unchanged.
                _servoFocusState = value;
                OnServoFocusStateChanged(this, new ServoFocusStateChangedEventArgs(value));
            }
        }
        
        void OnServoFocusStateChanged(object sender, ServoFocusStateChangedEventArgs e)
        {
            // Copies the delegate to a local first, so a concurrent remove that sets the field to
            // null between the check and the call cannot cause a null invocation.
            EventHandler<ServoFocusStateChangedEventArgs> 
                ServoFocusStateEventHandler = ServoFocusStateChangedEventHandler;
            if (ServoFocusStateEventHandler != null)
            {
                // Handlers run synchronously on the thread that set ServoFocusState; an exception
                // from one handler stops the remaining handlers and propagates to the setter's
                // caller.
                ServoFocusStateEventHandler(sender, e);
            }
        }
        
        public abstract IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes();

        public abstract IServoFocusAdvancedParameter CreateParameter(
            ServoFocusParameterType servoFocusParameterType);

        /// <summary>
        /// Calls ListSupportedParameterTypes on every check; an empty list makes every parameter
        /// type unsupported.
        /// </summary>
        public virtual bool IsSupported(ServoFocusParameterType servoFocusParameterType)
        {
            return ListSupportedParameterTypes().Contains(servoFocusParameterType);
        }

        public abstract void SetParameter(IServoFocusAdvancedParameter parameter);

        public virtual IAsyncResult BeginSetParameter(
            IServoFocusAdvancedParameter parameter, AsyncCallback callback, object state)
        {
            // The parameter object travels with the delegate so it is available when SetParameter
            // runs later; EndSetParameter finishes it with the non-generic EndMethod.
            return AsyncHelper.BeginMethod<IServoFocusAdvancedParameter>
                (SetParameter, parameter, callback, state);
        }

        public virtual IAsyncResult BeginSetParameter(
            IServoFocusAdvancedParameter parameter, AsyncCallback callback)
        {
            return BeginSetParameter(parameter, callback, null);
        }

        public virtual void EndSetParameter(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract IServoFocusAdvancedParameter GetParameter(
            ServoFocusParameterType parameter);

        public virtual IAsyncResult BeginGetParameter(
            ServoFocusParameterType parameter, AsyncCallback callback, object state)
        {
            // The two type arguments are the input type and the result type, which lets
            // EndGetParameter return the parameter that GetParameter produced.
            return AsyncHelper.BeginMethod<ServoFocusParameterType, IServoFocusAdvancedParameter>
                (GetParameter, parameter, callback, state);
        }

        public virtual IAsyncResult BeginGetParameter(
            ServoFocusParameterType parameter, AsyncCallback callback)
        {
            return BeginGetParameter(parameter, callback, null);
        }

        public virtual IServoFocusAdvancedParameter EndGetParameter(IAsyncResult asyncResult)
        {
            // Expects the IAsyncResult from BeginGetParameter.
            return AsyncHelper.EndMethod<IServoFocusAdvancedParameter>(asyncResult);
        }

        #endregion

        #region ISsiInterface Members

        /// <summary>
        /// Not virtual, so every derived class reports the advanced servo focus type.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.ServoFocusAdvanced;
            }
        }

        #endregion
    }
}
