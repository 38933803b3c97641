/*
 * Converts radians to and from a packed degrees-minutes number, whole degrees times 100 plus
 * decimal minutes; the two methods reverse each other.
 */
namespace DoubleExtension
{
    internal static class DoubleExtension
    {
        /// <summary>
        /// Degrees per radian (180/π).
        /// </summary>
        private const double BaseUnitConversion = 57.29577951308232d;

        public static double RadiansToDegreesMinutes(this double radian)
        {
            double dms = BaseUnitConversion * radian;
            // For 45.5 degrees, this gives 4500 and 30 minutes, returning 4530.
            int degreesPart = ((int) dms) * 100;
            double minutes = (dms - ((int) dms)) * 60.0;
            return degreesPart + minutes;
        }

        public static double DegreesMinutesToRadians(this double degreeMinuteSecond)
        {
            // Integer division drops the minutes, so 4530 gives 45 degrees and 30 minutes.
            int degrees = ((int) degreeMinuteSecond) / 100;
            double minutes = degreeMinuteSecond - (degrees * 100);
            return ((degrees + (minutes / 60.0)) / BaseUnitConversion);
        }
    }
}
