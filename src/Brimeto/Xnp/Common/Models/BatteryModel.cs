/*
 * Holds a device's battery status and a flag saying whether to subscribe to power change events,
 * and raises an event when either is set. Setting Status always notifies subscribers, while the
 * flag notifies only when its value actually changes. Adding and removing handlers uses a
 * lock-free compare-and-swap loop, so concurrent subscribers do not overwrite each other. Handlers
 * run synchronously inside the property setter, on the caller's thread.
 */
using System;
using System.Threading;

using Brimeto.Core.Battery;
using TorvaDor.Files;

namespace Brimeto.Xnp.Common.Models
{
    internal class BatteryModel : IBatteryModel
    {
        private BatteryStatus _status;
        /// <summary>
        /// Holds the combined handler list, which is never mutated in place; add and remove swap in
        /// a new delegate instead.
        /// </summary>
        private EventHandler<BatteryStatusEventArgs> mBatteryStatusChanged;
        public event EventHandler<BatteryStatusEventArgs> BatteryStatusChanged
        {
            // Builds a combined delegate from the list just read and stores it only if the field
            // still holds that list; if another thread changed it first, the loop retries with the
            // value CompareExchange returned.
            add
            {
                EventHandler<BatteryStatusEventArgs> handler1;
                EventHandler<BatteryStatusEventArgs> comparand = mBatteryStatusChanged;
                do
                {
                    handler1 = comparand;
                    comparand = Interlocked.CompareExchange(ref mBatteryStatusChanged, (EventHandler<BatteryStatusEventArgs>)Delegate.Combine(handler1, value), comparand);
                }
                while ((object)comparand != handler1);
            }
            // Delegate.Remove of a handler that is not in the list returns the list unchanged, and
            // removing the last handler leaves the field null.
            remove
            {
                EventHandler<BatteryStatusEventArgs> handler1;
                EventHandler<BatteryStatusEventArgs> comparand = mBatteryStatusChanged;
                do
                {
                    handler1 = comparand;
                    comparand = Interlocked.CompareExchange(ref mBatteryStatusChanged, (EventHandler<BatteryStatusEventArgs>)Delegate.Remove(handler1, value), comparand);
                }
                while ((object)comparand != handler1);
            }
        }
        /// <summary>
        /// Uses the same compare-and-swap add and remove pattern as the battery status event.
        /// </summary>
        private EventHandler<SubscribeToPowerChangeEventsEventArgs> mSubscribeToPowerChangeEventsChanged;
        public event EventHandler<SubscribeToPowerChangeEventsEventArgs> SubscribeToPowerChangeEventsChanged
        {
            add
            {
                EventHandler<SubscribeToPowerChangeEventsEventArgs> eventHandler;
                EventHandler<SubscribeToPowerChangeEventsEventArgs> eventHandler2 = mSubscribeToPowerChangeEventsChanged;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler<SubscribeToPowerChangeEventsEventArgs> value2 = (EventHandler<SubscribeToPowerChangeEventsEventArgs>)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref mSubscribeToPowerChangeEventsChanged, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                EventHandler<SubscribeToPowerChangeEventsEventArgs> eventHandler;
                EventHandler<SubscribeToPowerChangeEventsEventArgs> eventHandler2 = mSubscribeToPowerChangeEventsChanged;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler<SubscribeToPowerChangeEventsEventArgs> value2 = (EventHandler<SubscribeToPowerChangeEventsEventArgs>)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref mSubscribeToPowerChangeEventsChanged, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }
        private bool _subscribeToPowerChangeEvents;

        public BatteryStatus Status
        {
            get { return _status; }
            // Raises the event on every assignment, even when the new status equals the old one.
            set
            {
                _status = value;
                OnBatteryStatusChanged();
            }
        }
        public bool SubscribeToPowerChangeEvents
        {
            get { return _subscribeToPowerChangeEvents; }
            set
            {
                // Assigning the current value raises nothing; for example, false then false is
                // silent, while false then true raises once with true.
                if (_subscribeToPowerChangeEvents != value)
                {
                    _subscribeToPowerChangeEvents = value;
                    OnSubscribeToPowerChangeEventsChanged();
                }
            }
        }
        private void OnBatteryStatusChanged()
        {
            // With no subscribers the field is null, and nothing is raised.
            if (mBatteryStatusChanged != null)
            {
                // The arguments carry the status just stored, and every handler finishes before
                // the setter returns.
                mBatteryStatusChanged(this, new BatteryStatusEventArgs(_status));
            }
        }
        private void OnSubscribeToPowerChangeEventsChanged()
        {
            if (mSubscribeToPowerChangeEventsChanged != null)
            {
                mSubscribeToPowerChangeEventsChanged(this, new SubscribeToPowerChangeEventsEventArgs(_subscribeToPowerChangeEvents));
            }
        }
    }
}
