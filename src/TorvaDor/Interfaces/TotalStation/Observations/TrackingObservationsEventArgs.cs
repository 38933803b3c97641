/*
 * Carries one tracking observation to event handlers, optionally paired with an error. Reading the
 * observation rethrows that error instead of returning it, so handlers should call GetMeasurement
 * inside a try block.
 */
using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
	/// <summary>
	///     Provides data for the TrackingObservations event.
	/// </summary>
	public class TrackingObservationsEventArgs : EventArgs
	{
		private readonly IObservationContainer measurement;
		private readonly InvalidTrackingObservationsException exception;

		public TrackingObservationsEventArgs(IObservationContainer measurement,
			InvalidTrackingObservationsException exception)
		{
			if (measurement == null)
			{
				throw new ArgumentNullException("Measurement");
			}
			this.measurement = measurement;
			// A null exception is allowed and means GetMeasurement returns the measurement.
			this.exception = exception;
		}

		public IObservationContainer GetMeasurement()
		{
			if (exception != null)
			{
				throw exception;
			}
			return measurement;
		}
	}
}
