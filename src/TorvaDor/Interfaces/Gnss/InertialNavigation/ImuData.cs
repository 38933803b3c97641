namespace TorvaDor.Interfaces.Gnss.InertialNavigation
{
    /// <summary>
    /// Attitude and tilt from the inertial unit.
    /// </summary>
    public class ImuData
    {
        public ImuData(double yaw, double pitch, double roll, double tiltX, double tiltY, double tilt, double tiltDistance)
        {
            Yaw = yaw;
            Pitch = pitch;
            Roll = roll;
            TiltX = tiltX;
            TiltY = tiltY;
            Tilt = tilt;
            TiltDistance = tiltDistance;
        }

        public double Yaw { get; private set; }
        public double Pitch { get; private set; }
        public double Roll { get; private set; }
        public double TiltX { get; private set; }
        public double TiltY { get; private set; }
        public double Tilt { get; private set; }
        public double TiltDistance { get; private set; }
    }
}
