using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// Event data for a tracking state change; the state is set once in the constructor and cannot
	/// change afterwards.
	/// </summary>
	public class TrackingStateChangedEventArgs : EventArgs
	{
		/// <summary>
		///     Gets the tracking state.
		/// </summary>
		/// <value> The tracking state. </value>
		public TrackingState TrackingState { get; private set; }

		/// <summary>
		///     Initializes a new instance of the <see cref="TrackingStateChangedEventArgs" /> class.
		/// </summary>
		public TrackingStateChangedEventArgs(TrackingState state)
		{
			TrackingState = state;
		}
	}
}
