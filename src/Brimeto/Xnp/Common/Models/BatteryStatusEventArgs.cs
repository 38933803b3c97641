using System;

using Brimeto.Core.Battery;

namespace Brimeto.Xnp.Common.Models
{
    /// <summary>
    /// BatteryStatusEventArgs carries the battery state of a device.
    /// </summary>
    internal class BatteryStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Mutable, so any handler may change the status that later handlers in the list see.
        /// </summary>
        private BatteryStatus _status;
        public BatteryStatus Status 
        {
            get { return _status; }
            set { _status = value; }
        }
        public BatteryStatusEventArgs(BatteryStatus status)
        {
            Status = status;
        }
    }
}
