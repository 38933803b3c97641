/*
 * Groups the observations taken at one station with its id and backsight point. For horizontal
 * angle, vertical angle, horizontal distance and vertical distance it returns the value of the
 * first observation of that kind, or NaN when there is none.
 */
using System.Collections.Generic;
using GARTEBEX.DataStore.Computation.Survey.Resection.Observations;
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    internal partial class StationInfo
    {
        public int ID { get; }
        public List<BaseObservation> Observations { get; } = new List<BaseObservation>();

        public StationInfo(int id, Point3 backsight)
        {
            ID = id;
            _backsight = backsight;
        }

        /// <summary>
        /// Scans Observations in order on every read and returns the first match, so a later
        /// observation of the same kind is ignored.
        /// </summary>
        public double HzAngle
        {
            get
            {
                foreach (BaseObservation o1 in Observations)
                    if (o1 is HzAngleObservation o)
                        return o.HorizontalAngle;
                return double.NaN;
            }
        }

        public double VtAngle
        {
            get
            {
                foreach (BaseObservation o1 in Observations)
                    if (o1 is VtAngleObservation o)
                        return o.VerticalAngle;
                return double.NaN;
            }
        }

        public double HzDistance
        {
            get
            {
                foreach (BaseObservation o1 in Observations)
                    if (o1 is HzDistanceObservation o)
                        return o.HorizontalDistance;
                return double.NaN;
            }
        }

        public double VtDistance
        {
            get
            {
                foreach (BaseObservation o1 in Observations)
                    if (o1 is VtDistanceObservation o)
                        return o.VerticalDistance;
                return double.NaN;
            }
        }

        /// <summary>
        /// Each flag reads its property again and so scans the list once more; a matching
        /// observation that holds NaN also counts as absent.
        /// </summary>
        public bool HasHzAngle => !double.IsNaN(HzAngle);
        public bool HasVtAngle => !double.IsNaN(VtAngle);
        public bool HasHzDistance => !double.IsNaN(HzDistance);
        public bool HasVtDistance => !double.IsNaN(VtDistance);
        public bool Has2D => !double.IsNaN(X);
        public bool Has3D => !double.IsNaN(Z);

        private readonly Point3 _backsight;
    }
}
