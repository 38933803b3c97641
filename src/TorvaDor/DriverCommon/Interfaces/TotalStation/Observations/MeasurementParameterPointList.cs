/*
 * Wraps a collection of spherical 3D points as a point-list measurement parameter. The property
 * stores and returns the caller's collection reference as it is, without checks, so it stays null
 * until a collection is assigned.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.Utilities.Point;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Lists of points parameter.
    /// </summary>
    public class MeasurementParameterPointList : IMeasurementParameterPointList
    {
        private ICollection<Spherical3DPoint> _points;

        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.PointList;

        /// <inheritdoc/>
        public virtual ICollection<Spherical3DPoint> PointList
        {
            get
            {
                return _points;
            }
            set
            {
                _points = value;
            }
        }
    }
}
