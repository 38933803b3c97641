using System;

namespace TorvaDor
{
    /// <summary>
    /// A horizontal and a vertical angle in radians, as the instrument points. Angles made by Add
    /// are normalized to [0, 2 Pi); a vertical angle above Pi is a face 2 reading.
    /// </summary>
    public struct SphericalAngles : IComparable<SphericalAngles>
    {
        public static readonly SphericalAngles Empty = default(SphericalAngles);

        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        public double HorizontalAngle { get; }

        public double VerticalAngle { get; }

        /// <summary>
        /// Returns the angles turned by the given amounts, each normalized to [0, 2 Pi).
        /// </summary>
        public static SphericalAngles Add(SphericalAngles angles, double horizontalAngle, double verticalAngle)
        {
            return new SphericalAngles(Normalize(angles.HorizontalAngle + horizontalAngle), Normalize(angles.VerticalAngle + verticalAngle));
        }

        /// <summary>
        /// True when the vertical angle, normalized to [0, 2 Pi), lies within the face 1 limits or
        /// within the face 2 limits (both inclusive).
        /// </summary>
        public static bool InsideVerticalAngleLimits(double verticalAngle, double minLimit, double maxLimit, double minLimitF2, double maxLimitF2)
        {
            double angle = Normalize(verticalAngle);
            return (angle >= minLimit && angle <= maxLimit) || (angle >= minLimitF2 && angle <= maxLimitF2);
        }

        /// <summary>
        /// Orders by the horizontal angle, then by the vertical angle.
        /// </summary>
        public int CompareTo(SphericalAngles other)
        {
            int result = HorizontalAngle.CompareTo(other.HorizontalAngle);
            return result != 0 ? result : VerticalAngle.CompareTo(other.VerticalAngle);
        }

        private static double Normalize(double angle)
        {
            angle %= 2 * Math.PI;
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }
}
