/*
 * Holds the minimum and maximum EDM range of a total station as an
 * IInstrumentEdmRangeTotalStation; both bounds are fixed by the constructor and read-only to
 * callers.
 */
using TorvaDor.Interfaces.TotalStation.InstrumentEdmRange;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentEdmRange
{
	public class InstrumentEdmRangeTotalStation : IInstrumentEdmRangeTotalStation
	{
		private double _edmRangeMinimum;
		private double _edmRangeMaximum;

		/// <summary>
		/// Both bounds are stored as given, and nothing checks that the minimum is below the
		/// maximum.
		/// </summary>
		public InstrumentEdmRangeTotalStation(double edmRangeMinimum, double edmRangeMaximum)
		{
			EdmRangeMinimum = edmRangeMinimum;
			EdmRangeMaximum = edmRangeMaximum;
		}

		public double EdmRangeMinimum
		{
			get
			{
				return _edmRangeMinimum;
			}

			private set
			{
				_edmRangeMinimum = value;
			}
		}

		public double EdmRangeMaximum
		{
			get
			{
				return _edmRangeMaximum;
			}

			private set
			{
				_edmRangeMaximum = value;
			}
		}
	}
}
