namespace TorvaDor.Interfaces.Tilt
{
    /// <summary>
    /// A tilt reading: the tilt along the trunnion axis and along the line of sight, in radians, with its state.
    /// </summary>
    public class LevelTilt
    {
        /// <summary>
        /// Initializes a new instance of the LevelTilt class.
        /// </summary>
        /// <param name="state">The tilt state.</param>
        /// <param name="trunnion">The tilt along the trunnion axis in radians.</param>
        /// <param name="sighting">The tilt along the line of sight in radians.</param>
        public LevelTilt(TiltState state, double trunnion, double sighting)
        {
            State = state;
            Trunnion = trunnion;
            Sighting = sighting;
        }

        public TiltState State { get; private set; }

        public double Trunnion { get; private set; }

        public double Sighting { get; private set; }
    }
}
