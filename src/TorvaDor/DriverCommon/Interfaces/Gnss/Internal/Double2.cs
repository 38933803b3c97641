/*
 * A mutable pair of doubles with no behavior; by default both X and Y are zero.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Internal
{
	internal struct Double2
	{
		public double X;

		public double Y;
	}
}
