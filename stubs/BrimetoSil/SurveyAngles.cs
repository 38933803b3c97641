// Stand-in for the angle conversion of the maker's spatial imaging library (Brimeto.Sil): survey
// angles (horizontal angle clockwise from the Y axis, zenith angle) and a distance to a point
// relative to the instrument.
using System;

namespace Brimeto.Sil.Interfaces
{
    public static class SurveyAngles
    {
        public static void AnglesToPoint(double horizontalAngle, double verticalAngle, double distance, out double x, out double y, out double z)
        {
            var horizontalDistance = distance * Math.Sin(verticalAngle);
            x = horizontalDistance * Math.Sin(horizontalAngle);
            y = horizontalDistance * Math.Cos(horizontalAngle);
            z = distance * Math.Cos(verticalAngle);
        }
    }
}
