/*
 * Splits a slope distance into horizontal and vertical parts using a vertical angle whose sine
 * gives the horizontal share. Either result is Distance.NaN if either input is NaN.
 */
namespace GARTEBEX.DataStore.Computation
{
    using GARTEBEX.Model.Raw;
    
    public static class DistanceExtensions
    {
        public static Distance CalcHorizontalDistance(this Distance slopeDistance, Angle verticalAngle)
        {
            if (Distance.IsNaN(slopeDistance) || Angle.IsNaN(verticalAngle))
            {
                return Distance.NaN;
            }
            // Abs keeps the horizontal part non-negative whatever the sign of the sine. Example:
            // slope 10 with sine 0.8 gives 8.
            return (slopeDistance * verticalAngle.Sin()).Abs();
        }
        public static Distance CalcVerticalDistance(this Distance slopeDistance, Angle verticalAngle)
        {
            if (Distance.IsNaN(slopeDistance) || Angle.IsNaN(verticalAngle))
            {
                return Distance.NaN;
            }
            return slopeDistance * verticalAngle.Cos();
        }
    }
}
