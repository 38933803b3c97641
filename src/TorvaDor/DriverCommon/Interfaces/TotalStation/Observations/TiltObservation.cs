/*
 * Carries one tilt reading as an ITiltObservation, made of trunnion and sighting components plus a
 * TiltState, all fixed at construction through private setters.
 */
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
	public class TiltObservation : ITiltObservation
	{
		private double _trunnion;
		private double _sighting;
		private TiltState _state;

		/// <summary>
		/// The angles are kept whatever TiltState is passed, so any link between state and values
		/// is left to the code that reads the observation.
		/// </summary>
		public TiltObservation(double trunnion, double sighting, TiltState tiltState)
		{
			Trunnion = trunnion;
			Sighting = sighting;
			State = tiltState;
		}

		public double Trunnion
		{
			get
			{
				return _trunnion;
			}

			private set
			{
				_trunnion = value;
			}
		}

		public double Sighting
		{
			get
			{
				return _sighting;
			}

			private set
			{
				_sighting = value;
			}
		}

		public TiltState State
		{
			get
			{
				return _state;
			}

			private set
			{
				_state = value;
			}
		}
	}
}
