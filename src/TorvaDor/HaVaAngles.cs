namespace TorvaDor
{
    /// <summary>
    /// A horizontal and a vertical angle in radians, used as a frame vertex. A default value holds
    /// no angles and reports IsEmpty.
    /// </summary>
    public struct HaVaAngles
    {
        private readonly bool _isSet;

        public HaVaAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
            _isSet = true;
        }

        public double HorizontalAngle { get; }

        public double VerticalAngle { get; }

        public bool IsEmpty => !_isSet;
    }
}
