using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    /// <summary>
    /// One resection sight as the computation reads it; the residuals found are written back to
    /// the sight.
    /// </summary>
    internal sealed class ResectionMeasurementWrap
    {
        private readonly ResectionMeasurementEntity _entity;

        public ResectionMeasurementWrap(ResectionMeasurementEntity entity)
        {
            _entity = entity;
        }

        public Point3 Point => _entity.ToPoint3();
        public double HorizontalAngle => _entity.HasHorizontalAngle ? _entity.HorizontalAngle.Raw : double.NaN;
        public double VerticalAngle => _entity.HasVerticalAngle ? _entity.VerticalAngle.Raw : double.NaN;
        public double HorizontalDistance => _entity.HasSlopeDistance ? _entity.HorizontalDistance.Raw : double.NaN;
        public double VerticalDistance => _entity.HasSlopeDistance ? _entity.VerticalDistance.Raw : double.NaN;
        public double HorizontalAngleVariance => _entity.HorizCircleReadingWithoutCenteringError;
        public double HorizontalDistanceVariance => _entity.HorizDistanceWithoutCenteringError;

        public ResectionError StandardError
        {
            set => _entity.StandardError = value;
        }
    }
}
