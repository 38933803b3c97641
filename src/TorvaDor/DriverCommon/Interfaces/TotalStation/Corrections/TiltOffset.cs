/*
 * Holds a trunnion and a sighting tilt offset as an ITiltOffset; both are set only by the
 * constructor through private setters.
 */
using TorvaDor.Interfaces.TotalStation.Corrections;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Corrections
{
	public class TiltOffset : ITiltOffset
	{
		private double _trunnion;
		private double _sighting;

		/// <summary>
		/// Any double is stored as given, with no range check.
		/// </summary>
		public TiltOffset(double trunnion, double sighting)
		{
			Sighting = sighting;
			Trunnion = trunnion;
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
	}
}
