/*
 * Point entity ordered by Sequence, with observation method, point kind and pile length; only Name
 * and Direction are settable, and ToPoint3 returns its 3D point.
 */
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 管測における高比管観測地点を表現します。
    /// </summary>
    public interface IOdanPointEntity
    {
        string Id { get; }
        int Sequence { get; }

        OdanObservationType ObservationType { get; }
        OdanPointType PointType { get; }
        string Name { get; set; }
        bool IsContinuas { get; }
        OdanPointDirection Direction { get; set; }
        Distance PileLength { get; }

        Point3 ToPoint3();
    }
}
