using System;

namespace Messages
{
	internal class StateNotifier : IStatusSource
	{
		private DeviceStatus level;

		private bool isActive;

		public event EventHandler<ModelChangedEventArgs> StatusChanged;

		public event EventHandler<FlagChangedEventArgs> ErrorRaised;

		public DeviceStatus Level
		{
			get
			{
				return level;
			}
			// Raises StatusChanged on every assignment, even when the value is unchanged.
			set
			{
				level = value;
				OnStatusChanged();
			}
		}

		public bool IsActive
		{
			get
			{
				return isActive;
			}
			// Unlike Level, raises ErrorRaised only when the value actually flips, so repeated
			// assignments stay silent.
			set
			{
				if (isActive != value)
				{
					isActive = value;
					OnErrorRaised();
				}
			}
		}

		private void OnStatusChanged()
		{
			if (this.StatusChanged != null)
			{
				this.StatusChanged(this, new ModelChangedEventArgs(level));
			}
		}

		private void OnErrorRaised()
		{
			if (this.ErrorRaised != null)
			{
				this.ErrorRaised(this, new FlagChangedEventArgs(isActive));
			}
		}
	}
}
