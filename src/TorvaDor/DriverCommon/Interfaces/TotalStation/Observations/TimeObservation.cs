/*
 * Pairs a UTC timestamp with a tick count as an ITimeObservation, both fixed by the constructor.
 */
using System;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// Model holding the <see cref="ITimeObservation" />. 
	/// </summary>
	public class TimeObservation : ITimeObservation
	{
		private DateTime _timeUtc;
		private long _tickCount;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimeObservation(DateTime timeUtc, long tickCount)
		{
			// The DateTime is stored as passed; its Kind is neither checked nor converted, so a
			// local or unspecified time is kept under the TimeUtc name.
			TimeUtc = timeUtc;
			TickCount = tickCount;
		}

		public DateTime TimeUtc
		{
			get
			{
				return _timeUtc;
			}

			private set
			{
				_timeUtc = value;
			}
		}

		/// <summary>
		/// The caller supplies this value on its own; nothing here derives it from TimeUtc or
		/// relates the two.
		/// </summary>
		public long TickCount
		{
			get
			{
				return _tickCount;
			}

			private set
			{
				_tickCount = value;
			}
		}
	}
}
