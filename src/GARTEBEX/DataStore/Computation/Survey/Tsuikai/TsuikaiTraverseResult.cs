/*
 * Carries a traverse outcome: the angle closure (NaN without a mount point), the coordinate and
 * distance closure of the last point against the end point, the total horizontal length and the
 * data for each leg. Only internal code sets it.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Tsuikai
{
    using System.Collections.Generic;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;
    
    /// <summary>
    /// 追加点観測トラバース計算処理の結果を表します。
    /// </summary>
    public sealed class TsuikaiTraverseResult
    {
        public Angle AngleClosureDiff { get; internal set; }
        public Point2 CoordClosureDiff { get; internal set; }
        public Distance DistanceClosureDiff { get; internal set; }
        public Distance TotalDistance { get; internal set; }
        public IEnumerable<TsuikaiTraverseData> Data { get; internal set; }
        internal TsuikaiTraverseResult() { }
    }
}
