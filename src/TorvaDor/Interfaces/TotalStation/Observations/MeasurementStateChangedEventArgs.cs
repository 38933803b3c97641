using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// Event data carrying the new measurement state; the setter is private, so the value is fixed
	/// once the instance is constructed.
	/// </summary>
	public class MeasurementStateChangedEventArgs : EventArgs
	{
		/// <summary>
		///     Gets the measurement state.
		/// </summary>
		/// <value> The measurement state. </value>
		public MeasurementState MeasurementState { get; private set; }

		/// <summary>
		///     Initializes a new instance of the <see cref="MeasurementStateChangedEventArgs" /> class.
		/// </summary>
		public MeasurementStateChangedEventArgs(MeasurementState measurementstate)
		{
			MeasurementState = measurementstate;
		}
	}
}
