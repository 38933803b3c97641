/*
 * Converts a container of observations into transformed observations. Initialize is called with
 * the container's coordinates before the first transform and again whenever the source's hash code
 * changes, and the work is then handed to Transform. A container without a coordinate observation
 * yields an empty list and leaves the state unchanged.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	public abstract class DatumTransformation : global::TorvaDor.Interfaces.Gnss.Rtk.IDatumTransformation
	{
		private int sourceHashCode;

		private bool isFirstTransformation = true;

		protected abstract void Initialize(TorvaDor.Interfaces.Gnss.Coordinates coordinates);

		protected abstract List<IObservation> Transform(TorvaDor.Interfaces.Gnss.Positioning.IObservationContainer observationContainer);

		public List<IObservation> TransformObservations(SensorBase source, TorvaDor.Interfaces.Gnss.Positioning.IObservationContainer observationContainer)
		{
			if (!observationContainer.HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
			{
				return new List<IObservation>();
			}
			// Only hash codes are compared, so a different source that reports the same hash code
			// keeps the earlier initialization.
			if (isFirstTransformation || source.GetHashCode() != sourceHashCode)
			{
				Initialize(observationContainer.GetObservation<global::TorvaDor.Interfaces.Gnss.Positioning.ICoordinateObservation>(global::TorvaDor.Interfaces.Gnss.Positioning.ObservationType.Coordinate).Coordinates);
				// These fields are set only after Initialize returns, so if Initialize throws, the
				// next call retries it.
				isFirstTransformation = false;
				sourceHashCode = source.GetHashCode();
			}
			return Transform(observationContainer);
		}
	}
}
