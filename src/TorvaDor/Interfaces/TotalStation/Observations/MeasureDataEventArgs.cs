using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
	/// <summary>
	///     Provides data for the MeasureData event.
	/// </summary>
	public class MeasureDataEventArgs : EventArgs
	{
		/// <summary>
		/// Read-only after construction, so every handler of the same event sees the same
		/// observation instance.
		/// </summary>
		private readonly IObservationContainer observation;

		/// <summary>
		///     Initializes a new instance of the <see cref="MeasureDataEventArgs" /> class.
		/// </summary>
		/// <param name="observation"> Observation object. </param>
		/// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are null. </exception>
		public MeasureDataEventArgs(IObservationContainer observation)
		{
			// Null is rejected up front, so GetObservation never returns null.
			if (observation == null) throw new ArgumentNullException("observation");
			this.observation = observation;
		}

		/// <summary>
		///     Gets the Observation.
		/// </summary>
		/// <returns> Observation object. </returns>
		public IObservationContainer GetObservation()
		{
			return observation;
		}
	}
}
