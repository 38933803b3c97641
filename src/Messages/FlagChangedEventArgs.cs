using System;

namespace Messages
{
	/// <summary>
	/// Event data carrying a single bool; the setter lets a handler overwrite the value after the
	/// event is raised.
	/// </summary>
	internal class FlagChangedEventArgs : EventArgs
	{
		private bool flag;

		public bool Flag
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		public FlagChangedEventArgs(bool value)
		{
			Flag = value;
		}
	}
}
