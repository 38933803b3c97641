/*
 * Setup information that converts to a 3D or 2D point.
 */
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.DataStore.Entity.Station
{
    public interface ISetupInfoEntity
    {
        Point3 ToPoint3();
        Point2 ToPoint2();
    }
}
