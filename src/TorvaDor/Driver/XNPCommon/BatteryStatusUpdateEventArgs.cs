using System;
using Brimeto.Core.Battery;

namespace TorvaDor.Driver.XNPCommon
{
	/// <summary>
	/// Event handler for 'UpdateBatteryStatus' event.
	/// This event is raised when battery change notification is received 
	/// or polling 'GetBatteryStatus' invoked.
	/// </summary>
	class BatteryStatusUpdateEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BatteryStatusUpdateEventArgs"/> class.
		/// </summary>
		/// <param name="status">Status.</param>
		public BatteryStatusUpdateEventArgs(BatteryStatus status)
		{
			// The status object is stored as given; handlers all see the same instance.
			this.Status = status;
		}

		/// <summary>
		/// Gets the status.
		/// </summary>
		/// <value>The status.</value>
		public BatteryStatus Status { get; private set; }
	}
}
