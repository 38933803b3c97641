using GARTEBEX.Model.Raw;
using TorvaDor;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    /// <summary>
    /// Brings frame angles into one turn, [0, 2π), before they are handed to an SDK frame.
    /// </summary>
    internal static class BrimetoFrameHelper
    {
        public static double NormalizeVerticalAngle(double verticalAngle)
        {
            return ((Angle)verticalAngle).Positive().Raw;
        }

        public static HaVaAngles NormalizeAngles(HaVaAngles angles)
        {
            return new HaVaAngles(((Angle)angles.HorizontalAngle).Positive().Raw, NormalizeVerticalAngle(angles.VerticalAngle));
        }
    }
}
