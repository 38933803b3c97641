using System.Collections.Generic;
using TorvaDor.Interfaces.Utilities.Point;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Points to measure one after the other.
    /// </summary>
    public interface IMeasurementParameterPointList : IMeasurementParameter
    {
        ICollection<Spherical3DPoint> PointList { get; set; }
    }
}
