/*
 * Computes geometry between surveyed points: horizontal and vertical angles, horizontal, vertical
 * and slope distances, and the position reached from a station by angles and distance or by an
 * IMeasurements. Public overloads for each mix of Point2 and Point3 unpack coordinates into
 * private Distance-based workers. Those workers return NaN when a needed coordinate is NaN.
 * Horizontal angles come from Atan2(dy, dx), and CalcPosition applies cosine to X and sine to Y
 * with the same axis order. The Point3 positioning overloads fall back to a 2D result with NaN Z
 * when the station has no Z, and they treat missing instrument and target heights as zero.
 */
namespace GARTEBEX.DataStore.Computation
{
    using GARTEBEX.DataStore.Computation.Data;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;
    
    using System;
    
    public static class PointExtension
    {
        public static Angle CalcHorizontalAngle(this Point2 pos1, Point2 pos2)
        {
            return CalcHorizontalAngle(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        public static Angle CalcHorizontalAngle(this Point2 pos1, Point3 pos2)
        {
            return CalcHorizontalAngle(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        public static Angle CalcHorizontalAngle(this Point3 pos1, Point2 pos2)
        {
            return CalcHorizontalAngle(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        public static Angle CalcHorizontalAngle(this Point3 pos1, Point3 pos2)
        {
            return CalcHorizontalAngle(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        
        /// <summary>
        /// Any NaN coordinate yields Angle.NaN. Otherwise dy is passed first to Atan2, so a target
        /// straight along +Y gives π/2 before Hemisphere() is applied. Example: (0,0) to (0,5)
        /// gives Atan2(5, 0) = π/2.
        /// </summary>
        private static Angle CalcHorizontalAngle(Distance p1x, Distance p1y, Distance p2x, Distance p2y)
        {
            if (Distance.IsNaN(p1x) || Distance.IsNaN(p1y) || Distance.IsNaN(p2x) || Distance.IsNaN(p2y))
            {
                return Angle.NaN;
            }

            var dx = (p2x - p1x).Raw;
            var longitudePer = (p2y - p1y).Raw;
            return ((Angle)Math.Atan2(longitudePer, dx)).Hemisphere();
        }
        
        public static Angle CalcVerticalAngle(this Point3 pos1, Point3 pos2)
        {
            return CalcVerticalAngle(pos1.X, pos1.Y, pos1.Z, pos2.X, pos2.Y, pos2.Z);
        }
        /// <summary>
        /// Each height is added to its point's Z only when both are defined. A NaN height leaves Z
        /// as it is, and a NaN Z stays NaN, so the worker returns NaN. Example: Z 10 with height
        /// 1.5 is treated as 11.5.
        /// </summary>
        public static Angle CalcVerticalAngle(this Point3 pos1, Point3 pos2, Distance pos1Height, Distance pos2Height)
        {
            var pos1z = pos1.Z;
            var pos2z = pos2.Z;

            if (!Distance.IsNaN(pos1z) && !Distance.IsNaN(pos1Height))
            {
                pos1z += pos1Height;
            }
            if (!Distance.IsNaN(pos2z) && !Distance.IsNaN(pos2Height))
            {
                pos2z += pos2Height;
            }
            return CalcVerticalAngle(pos1.X, pos1.Y, pos1z, pos2.X, pos2.Y, pos2z);
        }
        
        private static Angle CalcVerticalAngle(Distance p1x, Distance p1y, Distance p1z, Distance p2x, Distance p2y, Distance p2z)
        {
            if (Distance.IsNaN(p1x) || Distance.IsNaN(p1y) || Distance.IsNaN(p1z) || Distance.IsNaN(p2x) || Distance.IsNaN(p2y) || Distance.IsNaN(p2z))
            {
                return Angle.NaN;
            }

            var dx = (p2x - p1x).Raw;
            var longitudePer = (p2y - p1y).Raw;
            // The plan distance is the Pythagorean length of dx and dy. Atan2 still gives ±π/2
            // when it is zero, as when one point is directly above the other.
            var horizontalDistance = Math.Sqrt((dx * dx) + (longitudePer * longitudePer));

            var dz = (p2z - p1z).Raw;
            var incline = Math.Atan2(dz, horizontalDistance);

            // Atan2 returns an incline between -π/2 and π/2, and it is subtracted from the fixed
            // constant, so a steeper rise toward pos2 gives a smaller returned angle.
            return (Angle)(7.853981633974483 - incline);
        }
        
        public static Angles CalcAngles(this Point3 pos1, Point3 pos2)
        {
            return new Angles(CalcHorizontalAngle(pos1, pos2), CalcVerticalAngle(pos1, pos2));
        }
        /// <summary>
        /// Heights only affect the vertical angle. The horizontal angle depends on X and Y alone.
        /// </summary>
        public static Angles CalcAngles(this Point3 pos1, Point3 pos2, Distance pos1Height, Distance pos2Height)
        {
            return new Angles(CalcHorizontalAngle(pos1, pos2), CalcVerticalAngle(pos1, pos2, pos1Height, pos2Height));
        }
        public static Distance CalcHorizontalDistance(this Point2 pos1, Point2 pos2)
        {
            return CalcHorizontalDistance(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        public static Distance CalcHorizontalDistance(this Point3 pos1, Point3 pos2)
        {
            return CalcHorizontalDistance(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        public static Distance CalcHorizontalDistance(this Point3 pos1, Point2 pos2)
        {
            return CalcHorizontalDistance(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        public static Distance CalcHorizontalDistance(this Point2 pos1, Point3 pos2)
        {
            return CalcHorizontalDistance(pos1.X, pos1.Y, pos2.X, pos2.Y);
        }
        
        /// <summary>
        /// Example: (0,0) to (3,4) gives √(9 + 16) = 5.
        /// </summary>
        private static Distance CalcHorizontalDistance(Distance p1x, Distance p1y, Distance p2x, Distance p2y)
        {
            if (Distance.IsNaN(p1x) || Distance.IsNaN(p1y) || Distance.IsNaN(p2x) || Distance.IsNaN(p2y))
            {
                return Distance.NaN;
            }

            var dx = Math.Pow((p2x - p1x).Raw, 2);
            var longitudePer = Math.Pow((p2y - p1y).Raw, 2);
            return (Distance)Math.Sqrt(dx + longitudePer);
        }
        
        public static Distance CalcVerticalDistance(this Point3 pos1, Point3 pos2)
        {
            return CalcVerticalDistance(pos1.Z, pos2.Z);
        }
        
        /// <summary>
        /// The result is signed: positive when pos2 is higher. Example: Z 12 to Z 15 gives 3.
        /// </summary>
        private static Distance CalcVerticalDistance(Distance p1z, Distance p2z)
        {
            if (Distance.IsNaN(p1z) || Distance.IsNaN(p2z))
            {
                return Distance.NaN;
            }
            return p2z - p1z;
        }
        
        public static Distance CalcSlopeDistance(this Point2 pos1, Point2 pos2)
        {
            return CalcSlopeDistance(pos1.X, pos1.Y, Distance.NaN, pos2.X, pos2.Y, Distance.NaN);
        }
        public static Distance CalcSlopeDistance(this Point2 pos1, Point3 pos2)
        {
            return CalcSlopeDistance(pos1.X, pos1.Y, Distance.NaN, pos2.X, pos2.Y, Distance.NaN);
        }
        public static Distance CalcSlopeDistance(this Point3 pos1, Point2 pos2)
        {
            return CalcSlopeDistance(pos1.X, pos1.Y, Distance.NaN, pos2.X, pos2.Y, Distance.NaN);
        }
        public static Distance CalcSlopeDistance(this Point3 pos1, Point3 pos2)
        {
            return CalcSlopeDistance(pos1.X, pos1.Y, pos1.Z, pos2.X, pos2.Y, pos2.Z);
        }

        /// <summary>
        /// Only X and Y are checked first. A NaN Z on either side falls back to the horizontal
        /// distance. The three Point2 overloads pass NaN for Z, so they always get the plan
        /// distance. Example: (0,0,0) to (3,4,12) gives √(9 + 16 + 144) = 13.
        /// </summary>
        private static Distance CalcSlopeDistance(Distance p1x, Distance p1y, Distance p1z, Distance p2x, Distance p2y, Distance p2z)
        {
            if (Distance.IsNaN(p1x) || Distance.IsNaN(p1y) || Distance.IsNaN(p2x) || Distance.IsNaN(p2y))
            {
                return Distance.NaN;
            }

            if (Distance.IsNaN(p1z) || Distance.IsNaN(p2z))
            {
                return CalcHorizontalDistance(p1x, p1y, p2x, p2y);
            }
            else
            {
                var dx = Math.Pow((p1x - p2x).Raw, 2);
                var longitudePer = Math.Pow((p1y - p2y).Raw, 2);
                var dz = Math.Pow((p1z - p2z).Raw, 2);
                return (Distance)Math.Sqrt(dx + longitudePer + dz);
            }
        }

        /// <summary>
        /// A station without both X and Y returns Point2.Empty. The plan distance is found from the
        /// slope distance and vertical angle, as slope × |sin|.
        /// </summary>
        public static Point2 CalcPosition(this Point2 pos, Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance)
        {
            if (!pos.Has2D)
            {
                return Point2.Empty;
            }

            var horizontalDistance = slopeDistance.CalcHorizontalDistance(verticalAngle);

            var absHorizontalDistance = horizontalDistance < 0 ? -horizontalDistance : horizontalDistance;

            // A negative horizontal angle has 2*pi added, so it is wrapped to the same bearing
            // rather than having its direction changed.
            var absoluteHAngle = horizontalAngle < 0 ? horizontalAngle + (2 * Math.PI) : horizontalAngle;
            
            // Example: station (100, 200), angle π/2 and horizontal distance 10 give x = 100 +
            // 10·0 = 100 and y = 200 + 10·1 = 210.
            var x = pos.X.Raw + ((double)absHorizontalDistance * absoluteHAngle.Cos());
            var y = pos.Y.Raw + ((double)absHorizontalDistance * absoluteHAngle.Sin());

            return new Point2(x, y);
        }
        /// <summary>
        /// Uses the measurement's own horizontal angle and distance directly, with no vertical
        /// angle involved.
        /// </summary>
        public static Point2 CalcPosition(this Point2 pos, IMeasurements measurements)
        {
            if (!pos.Has2D)
            {
                return Point2.Empty;
            }

            var horizontalAngle = measurements.HorizontalAngle;
            var horizontalDistance = measurements.HorizontalDistance;

            // The measured distance may be signed, so it is made non-negative and only the angle
            // sets the direction.
            var absHorizontalDistance = horizontalDistance < 0 ? -horizontalDistance : horizontalDistance;

            var absoluteHAngle = horizontalAngle < 0 ? horizontalAngle + (2 * Math.PI) : horizontalAngle;
            
            var x = pos.X.Raw + ((double)absHorizontalDistance * absoluteHAngle.Cos());
            var y = pos.Y.Raw + ((double)absHorizontalDistance * absoluteHAngle.Sin());

            return new Point2(x, y);
        }

        public static Point3 CalcPosition(this Point3 pos, Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance)
        {
            // Passing NaN heights makes the full overload treat both heights as zero.
            return CalcPosition(pos, horizontalAngle, verticalAngle, slopeDistance, Distance.NaN, Distance.NaN);
        }
        public static Point3 CalcPosition(this Point3 pos, IMeasurements measurements)
        {
            return CalcPosition(pos, measurements, Distance.NaN, Distance.NaN);
        }

        /// <summary>
        /// The height is station Z plus slope × cos(vertical angle) plus baseHeight minus
        /// targetHeight, with NaN heights taken as zero. Example: Z 50, slope 10 with cos 0.6 and
        /// sin 0.8, base 1.5 and target 2 give a horizontal offset of 8 and z = 50 + 6 + 1.5 − 2 =
        /// 55.5.
        /// </summary>
        public static Point3 CalcPosition(this Point3 pos, Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance, Distance baseHeight, Distance targetHeight)
        {
            if (!pos.Has2D)
            {
                return Point3.Empty;
            }
            if (!pos.Has3D)
            {
                // A station with X and Y but no Z still gets a plan position, and its Z is set to
                // NaN.
                return new Point3(CalcPosition(new Point2(pos.X, pos.Y), horizontalAngle, verticalAngle, slopeDistance), Distance.NaN);
            }
            if (Distance.IsNaN(baseHeight))
            {
                baseHeight = (Distance)0d;
            }
            if (Distance.IsNaN(targetHeight))
            {
                targetHeight = (Distance)0d;
            }

            var horizontalDistance = slopeDistance.CalcHorizontalDistance(verticalAngle);
            var verticalDistance = slopeDistance.CalcVerticalDistance(verticalAngle);

            var absHorizontalDistance = (horizontalDistance < 0 ? -horizontalDistance : horizontalDistance);

            var absoluteHAngle = horizontalAngle < 0 ? horizontalAngle + (2 * Math.PI) : horizontalAngle;
            
            var verticalDistanceIn = verticalDistance;
            
            var x = pos.X.Raw + ((double)absHorizontalDistance * absoluteHAngle.Cos());
            var y = pos.Y.Raw + ((double)absHorizontalDistance * absoluteHAngle.Sin());
            var z = (verticalDistanceIn + pos.Z + baseHeight - targetHeight).Raw;

            return new Point3(x, y, z);
        }
        /// <summary>
        /// Works like the angle-based overload but takes the horizontal and vertical distances from
        /// the measurements. Only the horizontal distance is made non-negative, and the vertical
        /// distance keeps its sign when added to Z.
        /// </summary>
        public static Point3 CalcPosition(this Point3 pos, IMeasurements measurements, Distance baseHeight, Distance targetHeight)
        {
            if (!pos.Has2D)
            {
                return Point3.Empty;
            }
            if (!pos.Has3D)
            {
                // A station with no Z gets a 2D result from the measurements, with Z set to NaN.
                return new Point3(CalcPosition(new Point2(pos.X, pos.Y), measurements), Distance.NaN);
            }
            if (Distance.IsNaN(baseHeight))
            {
                baseHeight = (Distance)0d;
            }
            if (Distance.IsNaN(targetHeight))
            {
                targetHeight = (Distance)0d;
            }

            var horizontalAngle = measurements.HorizontalAngle;
            var horizontalDistance = measurements.HorizontalDistance;
            var verticalDistance = measurements.VerticalDistance;

            var absHorizontalDistance = (horizontalDistance < 0 ? -horizontalDistance : horizontalDistance);

            var absoluteHAngle = horizontalAngle < 0 ? horizontalAngle + (2 * Math.PI) : horizontalAngle;

            var verticalDistanceIn = verticalDistance;
            
            var x = pos.X.Raw + ((double)absHorizontalDistance * absoluteHAngle.Cos());
            var y = pos.Y.Raw + ((double)absHorizontalDistance * absoluteHAngle.Sin());
            var z = (verticalDistanceIn + pos.Z + baseHeight - targetHeight).Raw;

            return new Point3(x, y, z);
        }
    }
}
