using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
	/// <summary>
	///     Provides data for the SearchObservations event.
	/// </summary>
	public class SearchObservationsEventArgs : EventArgs
	{
		/// <summary>
		/// Read-only after construction; handlers of one event share this observation instance.
		/// </summary>
		private readonly IObservationContainer observation;

		/// <summary>
		///     Initializes a new instance of the <see cref="SearchObservationsEventArgs" /> class.
		/// </summary>
		/// <param name="observation"> Observation object. </param>
		/// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are null. </exception>
		public SearchObservationsEventArgs(IObservationContainer observation)
		{
			// Null is rejected here, so GetObservation can return the field without a check.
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
