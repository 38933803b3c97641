/*
 * Holds shared angle and ellipsoid constants as mutable static fields that the static constructor
 * assigns once, before the class is first used.
 */
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Transform
{
    internal static class Ellipsiod
    {
        public static double QuarterPi;

        public static double RadiansToDegrees;

        public static double ThreeHalfsPi;

        public static double A;

        public static double ESq;

        public static int MaxIterations;

        public static double DegreeToRad;

        public static double HalfPi;

        static Ellipsiod()
        {
            // Derived from the HalfPi literal: 1.5707963267948966 / 2.0 gives about 0.785398,
            // which keeps QuarterPi and HalfPi consistent.
            QuarterPi = 1.5707963267948966 / 2.0;
            RadiansToDegrees = 57.29577951308232;
            ThreeHalfsPi = 4.71238898038469;
            A = 6378137.0;
            ESq = 0.0033528106718309905;
            MaxIterations = 4;
            DegreeToRad = 0.017453292519943295;
            HalfPi = 1.5707963267948966;
        }
    }
}
