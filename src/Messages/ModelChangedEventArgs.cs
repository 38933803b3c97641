using System;

namespace Messages
{
	/// <summary>
	/// Event data carrying the DeviceStatus that the sender held when it raised the event.
	/// </summary>
	internal class ModelChangedEventArgs : EventArgs
	{
		private DeviceStatus model;

		public DeviceStatus Model
		{
			get
			{
				return model;
			}
			set
			{
				model = value;
			}
		}

		public ModelChangedEventArgs(DeviceStatus status)
		{
			Model = status;
		}
	}
}
