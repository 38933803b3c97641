/*
 * Setup information that converts itself to a 3D point.
 */
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    public interface IOdanSetupInfoEntity
    {
        Point3 ToPoint3();
    }
}
