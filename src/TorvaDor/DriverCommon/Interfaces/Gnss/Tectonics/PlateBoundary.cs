/*
 * Holds a ring of boundary points whose stored coordinates are scaled by RadiansPerDegree when
 * read, and answers containment and distance queries against it in radians. The constructor stores
 * the points and then computes a latitude/longitude bounding box, which IsInBoundingBox and
 * DistanceToBoundingBox read. Contains runs an even-odd crossing test over the ring's edges.
 * Distances are great-circle angles times EarthRadius. DistanceToBoundary takes the minimum of
 * DistanceToEdge over every edge, the closing one included, while DistanceToBoundingBox uses
 * IsWestOf to pick a box corner or side and measures to it.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Rtk;
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
    internal partial class PlateBoundary
    {
        private TectonicPlate parent;
        private TectonicPlate plateId;
        private byte rank;
        /// <summary>
        /// Ring of boundary points; Contains and DistanceToBoundary both join the last point back
        /// to the first.
        /// </summary>
        private List<BoundaryPoint> location;
        /// <summary>
        /// Bounding box in radians, filled by ComputeBoundingBox; all four values stay 0 when the
        /// list is empty.
        /// </summary>
        private double minLatitude;
        private double maxLatitude;
        private double minLongitude;
        private double maxLongitude;
        public PlateBoundary(TectonicPlate plateId, byte rank, TectonicPlate parent, List<BoundaryPoint> location)
        {
            this.PlateId = plateId;
            this.Parent = parent;
            this.Rank = rank;
            Location = location;
            // ComputeBoundingBox reads Location, so it must run after the assignment above; the
            // box is computed only here, so later changes to the list do not update it.
            ComputeBoundingBox();
        }
        public TectonicPlate Parent
        {
            get
            {
                return parent;
            }
            private set
            {
                parent = value;
            }
        }
        public TectonicPlate PlateId
        {
            get
            {
                return plateId;
            }
            private set
            {
                plateId = value;
            }
        }
        public byte Rank
        {
            get
            {
                return rank;
            }
            private set
            {
                rank = value;
            }
        }
        public List<BoundaryPoint> Location
        {
            get
            {
                return location;
            }
            private set
            {
                location = value;
            }
        }
        public double GetLatitude(int pointIndex)
        {
            // Valid indices are 0 to Count-1, so on an empty list every index throws.
            if (pointIndex < 0 || pointIndex >= Location.Count)
            {
                throw new ArgumentOutOfRangeException("pointIndex");
            }
            // Stored values are scaled by RadiansPerDegree. Callers of the distance and containment methods
            // pass radians, as shown by the trigonometry in AngularDistance.
            return Location[pointIndex].Latitude * BoundaryGeometry.RadiansPerDegree;
        }
        public double GetLongitude(int pointIndex)
        {
            if (pointIndex < 0 || pointIndex >= Location.Count)
            {
                throw new ArgumentOutOfRangeException("pointIndex");
            }
            return Location[pointIndex].Longitude * BoundaryGeometry.RadiansPerDegree;
        }
        public bool IsInBoundingBox(double latitude, double longitude)
        {
            // Fewer than three points cannot enclose an area, so this method and Contains both
            // answer false whatever the box holds.
            if (Location.Count < 3)
            {
                return false;
            }
            // Comparisons are inclusive, so a point exactly on a box edge counts as inside.
            if (latitude < minLatitude || latitude > maxLatitude || longitude < minLongitude || longitude > maxLongitude)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Even-odd test: toggles once for each edge that straddles the query longitude and lies at
        /// a higher latitude than the query point there, so an odd count means inside.
        /// </summary>
        public bool Contains(double latitude, double longitude)
        {
            if (Location.Count < 3)
            {
                return false;
            }
            int index = 0;
            bool result = false;
            // Starts with the last point as previous so that the first pass tests the closing edge
            // from the last point to the first.
            double previousLatitude = GetLatitude(Location.Count - 1);
            double previousLongitude = GetLongitude(Location.Count - 1);
            double pointLatitude = 0.0;
            double pointLongitude = 0.0;
            double lowLongitude = 0.0;
            double highLongitude = 0.0;
            double lowLatitude = 0.0;
            double highLatitude = 0.0;
            while (index < Location.Count)
            {
                pointLatitude = GetLatitude(index);
                pointLongitude = GetLongitude(index);
                // Orders the edge's endpoints by longitude so that highLongitude - lowLongitude is
                // never negative in the test below.
                if (pointLongitude <= previousLongitude)
                {
                    lowLongitude = pointLongitude;
                    highLongitude = previousLongitude;
                    lowLatitude = pointLatitude;
                    highLatitude = previousLatitude;
                }
                else
                {
                    lowLongitude = previousLongitude;
                    highLongitude = pointLongitude;
                    lowLatitude = previousLatitude;
                    highLatitude = pointLatitude;
                }
                // The first part is true only when the longitude lies in the half-open span
                // between the endpoint longitudes, so a shared vertex is counted once and edges of
                // equal longitude never match. The second part compares by cross-multiplying, with
                // no division, and is true when the latitude is below the edge's interpolated
                // latitude. Example: edge (0,0) to (2,2) and query (0.5,1) give 0.5*2=1 < 2*1=2,
                // so it toggles.
                if ((pointLongitude < longitude == longitude <= previousLongitude) && (latitude - lowLatitude) * (highLongitude - lowLongitude) < (highLatitude - lowLatitude) * (longitude - lowLongitude))
                {
                    result = !result;
                }
                previousLongitude = pointLongitude;
                previousLatitude = pointLatitude;
                index++;
            }
            return result;
        }
        /// <summary>
        /// Spherical law of cosines on QuarterTurn minus each latitude; inputs are radians, and the
        /// result is an angle not yet scaled by EarthRadius.
        /// </summary>
        public double AngularDistance(double lat1, double long1, double lat2, double long2)
        {
            double colatitude1 = BoundaryGeometry.QuarterTurn - lat1;
            double colatitude2 = BoundaryGeometry.QuarterTurn - lat2;
            double longitudeDelta = long2 - long1;
            return Math.Acos(Math.Cos(colatitude1) * Math.Cos(colatitude2) + Math.Sin(colatitude1) * Math.Sin(colatitude2) * Math.Cos(longitudeDelta));
        }
        /// <summary>
        /// True when a is west of b the shorter way round: the smaller value is west unless the gap
        /// is at least PI, which reverses the order across the antimeridian. Example: a = 3.0, b =
        /// -3.0 gives false == false, so the result is true.
        /// </summary>
        public bool IsWestOf(double a, double b)
        {
            return (a < b) == (Math.Abs(a - b) < System.Math.PI);
        }
        /// <summary>
        /// Sorts the point into south of, north of, or within the box's latitudes, then into west
        /// of minLongitude, east of maxLongitude, or between, with IsWestOf.
        /// </summary>
        public double DistanceToBoundingBox(CoordWGS84 whereFor)
        {
            CoordWGS84 nearest = new CoordWGS84(0.0, 0.0, 0.0);
            CoordWGS84 edgeEnd = new CoordWGS84(0.0, 0.0, 0.0);
            bool onEdge = false;
            bool withinLatitudes = false;
            double latitude = whereFor.Lat;
            if (latitude < minLatitude)
            {
                if (IsWestOf(whereFor.Long, minLongitude))
                {
                    nearest.Lat = minLatitude;
                    nearest.Long = minLongitude;
                }
                else if (!IsWestOf(whereFor.Long, maxLongitude))
                {
                    nearest.Lat = minLatitude;
                    nearest.Long = maxLongitude;
                }
                else
                {
                    // Directly south of the box, the nearest point lies on its south side; only
                    // nearest.Lat is used below in this case.
                    nearest.Lat = minLatitude;
                    nearest.Long = minLongitude;
                    edgeEnd.Lat = minLatitude;
                    edgeEnd.Long = maxLongitude;
                    onEdge = true;
                }
            }
            else if (latitude > maxLatitude)
            {
                if (IsWestOf(whereFor.Long, minLongitude))
                {
                    nearest.Lat = maxLatitude;
                    nearest.Long = minLongitude;
                }
                else if (!IsWestOf(whereFor.Long, maxLongitude))
                {
                    nearest.Lat = maxLatitude;
                    nearest.Long = maxLongitude;
                }
                else
                {
                    nearest.Lat = maxLatitude;
                    nearest.Long = minLongitude;
                    edgeEnd.Lat = maxLatitude;
                    edgeEnd.Long = maxLongitude;
                    onEdge = true;
                }
            }
            else
            {
                withinLatitudes = true;
                if (IsWestOf(whereFor.Long, minLongitude))
                {
                    nearest.Lat = minLatitude;
                    nearest.Long = minLongitude;
                    edgeEnd.Lat = maxLatitude;
                    edgeEnd.Long = minLongitude;
                    onEdge = true;
                }
                else if (!IsWestOf(whereFor.Long, maxLongitude))
                {
                    nearest.Lat = minLatitude;
                    nearest.Long = maxLongitude;
                    edgeEnd.Lat = maxLatitude;
                    edgeEnd.Long = maxLongitude;
                    onEdge = true;
                }
                else
                {
                    // Within the box on both axes, so the distance is zero.
                    return 0.0;
                }
            }
            // The nearest point is a box corner, so the great-circle angle is scaled by EarthRadius.
            if (!onEdge)
            {
                return AngularDistance(whereFor.Lat, whereFor.Long, nearest.Lat, nearest.Long) * BoundaryGeometry.EarthRadius;
            }
            // The point lies in the box's latitude band, beyond its west or east side, so DistanceToEdge
            // is given that side from (minLatitude, lon) to (maxLatitude, lon).
            if (withinLatitudes)
            {
                return DistanceToEdge(whereFor.Lat, whereFor.Long, nearest.Lat, nearest.Long, edgeEnd.Lat, edgeEnd.Long);
            }
            // Directly north or south of the box, the shortest path runs along the meridian, so
            // the distance is the latitude gap times EarthRadius.
            return Math.Abs(whereFor.Lat - nearest.Lat) * BoundaryGeometry.EarthRadius;
        }
        public double DistanceToBoundary(CoordWGS84 whereFor)
        {
            double result = 0.0;
            // Stays double.MaxValue when the list is empty, because the loop never runs.
            double minimum = double.MaxValue;
            for (int index = 0; index < Location.Count; index++)
            {
                // The modulo wraps the last index to 0 so that the closing edge is measured.
                int next = (index + 1) % Location.Count;
                result = DistanceToEdge(whereFor.Lat, whereFor.Long, GetLatitude(index), GetLongitude(index), GetLatitude(next), GetLongitude(next));
                if (result < minimum)
                {
                    minimum = result;
                }
            }
            return minimum;
        }
        /// <summary>
        /// Great-circle distance, scaled by EarthRadius, from a point to the edge between two points; all
        /// angles in radians. Beyond either end of the edge it is the distance to that end.
        /// </summary>
        private double DistanceToEdge(double latitude, double longitude, double lat1, double long1, double lat2, double long2)
        {
            // Math.Min clamps rounding just above 1 so that Acos gets a valid input; both angles
            // are measured from the first endpoint.
            double toPoint = Math.Acos(Math.Min(1.0, Math.Sin(lat1) * Math.Sin(latitude) + Math.Cos(lat1) * Math.Cos(latitude) * Math.Cos(longitude - long1)));
            double edgeLength = Math.Acos(Math.Min(1.0, Math.Sin(lat1) * Math.Sin(lat2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(long2 - long1)));
            // Initial bearings from the first endpoint toward the query point and toward the
            // second endpoint.
            double bearingToPoint = Math.Atan2(Math.Sin(longitude - long1) * Math.Cos(latitude), Math.Cos(lat1) * Math.Sin(latitude) - Math.Sin(lat1) * Math.Cos(latitude) * Math.Cos(longitude - long1));
            double bearingOfEdge = Math.Atan2(Math.Sin(long2 - long1) * Math.Cos(lat2), Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(long2 - long1));
            // A bearing gap of more than a quarter turn means the point lies behind the start of
            // the edge, so the start is nearest.
            if (Math.Cos(bearingToPoint - bearingOfEdge) < 0.0)
            {
                return toPoint * BoundaryGeometry.EarthRadius;
            }
            // crossTrack is the signed angle off the edge's great circle; alongTrack is the angle
            // from the first endpoint to the foot of the perpendicular.
            double crossTrack = Math.Asin(Math.Sin(toPoint) * Math.Sin(bearingToPoint - bearingOfEdge));
            double alongTrack = Math.Acos(Math.Min(1.0, Math.Cos(toPoint) / Math.Cos(crossTrack)));
            // When the foot falls past the far end, the distance is to the second endpoint
            // instead.
            if (alongTrack > edgeLength)
            {
                return Math.Acos(Math.Min(1.0, Math.Sin(lat2) * Math.Sin(latitude) + Math.Cos(lat2) * Math.Cos(latitude) * Math.Cos(longitude - long2))) * BoundaryGeometry.EarthRadius;
            }
            return Math.Abs(crossTrack) * BoundaryGeometry.EarthRadius;
        }

        private void ComputeBoundingBox()
        {
            if (Location.Count <= 0)
            {
                return;
            }
            // Seeds the extremes from the first point so they come only from real points and not
            // from the zero defaults.
            maxLatitude = (minLatitude = GetLatitude(0));
            maxLongitude = (minLongitude = GetLongitude(0));
            for (int index = 0; index < Location.Count; index++)
            {
                minLatitude = Math.Min(minLatitude, GetLatitude(index));
                maxLatitude = Math.Max(maxLatitude, GetLatitude(index));
                maxLongitude = Math.Max(maxLongitude, GetLongitude(index));
                minLongitude = Math.Min(minLongitude, GetLongitude(index));
            }
        }
    }
}
