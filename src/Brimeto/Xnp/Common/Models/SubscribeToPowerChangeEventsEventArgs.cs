using System;

using Brimeto.Core.Battery;

namespace Brimeto.Xnp.Common.Models
{
    /// <summary>
    /// SubscribeToPowerChangeEventsEventArgs carries the boolean value specifying whether to subscribe to the power 
    /// change events or not.
    /// </summary>
    internal class SubscribeToPowerChangeEventsEventArgs : EventArgs
    {
        /// <summary>
        /// Settable by handlers, so a change made by one handler is visible to those invoked after
        /// it in the same event.
        /// </summary>
        private bool _subscribeToPowerChangeEvents;
        public bool SubscribeToPowerChangeEvents
        {
            get { return _subscribeToPowerChangeEvents; }
            set { _subscribeToPowerChangeEvents = value; }
        }
        /// <summary>
        /// Carries the new switch value, which differs from the previous one when raised by
        /// BatteryModel.
        /// </summary>
        public SubscribeToPowerChangeEventsEventArgs(bool subscribeToPowerChangeEvents)
        {
            SubscribeToPowerChangeEvents = subscribeToPowerChangeEvents;
        }
    }
}
