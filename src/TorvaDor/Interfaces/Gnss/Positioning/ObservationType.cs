namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Keys of the observations a positioning update carries; compared by reference, so use the static instances.
    /// </summary>
    public class ObservationType
    {
        public static readonly ObservationType<ICoordinateObservation> Coordinate = new ObservationType<ICoordinateObservation>("Coordinate");
        public static readonly ObservationType<ICorrectionAgeObservation> CorrectionAge = new ObservationType<ICorrectionAgeObservation>("CorrectionAge");
        public static readonly ObservationType<IDilutionOfPrecisionObservation> DilutionOfPrecision = new ObservationType<IDilutionOfPrecisionObservation>("DilutionOfPrecision");
        public static readonly ObservationType<IEpochObservation> Epoch = new ObservationType<IEpochObservation>("Epoch");
        public static readonly ObservationType<IExtendedDilutionOfPrecisionObservation> ExtendedDilutionOfPrecision = new ObservationType<IExtendedDilutionOfPrecisionObservation>("ExtendedDilutionOfPrecision");
        public static readonly ObservationType<IGeoidUndulationObservation> GeoidUndulation = new ObservationType<IGeoidUndulationObservation>("GeoidUndulation");
        public static readonly ObservationType<IGpsTimeObservation> GpsTime = new ObservationType<IGpsTimeObservation>("GpsTime");
        public static readonly ObservationType<IGroundCoordinateObservation> GroundCoordinate = new ObservationType<IGroundCoordinateObservation>("GroundCoordinate");
        public static readonly ObservationType<IGroundPrecisionObservation> GroundPrecision = new ObservationType<IGroundPrecisionObservation>("GroundPrecision");
        public static readonly ObservationType<IIMUAlignmentStatusObservation> IMUAlignmentStatus = new ObservationType<IIMUAlignmentStatusObservation>("IMUAlignmentStatus");
        public static readonly ObservationType<IMagneticDisturbanceObservation> MagneticDisturbance = new ObservationType<IMagneticDisturbanceObservation>("MagneticDisturbance");
        public static readonly ObservationType<IMotionStateObservation> MotionState = new ObservationType<IMotionStateObservation>("MotionState");
        public static readonly ObservationType<IPositionSigmaObservation> PositionSigma = new ObservationType<IPositionSigmaObservation>("PositionSigma");
        public static readonly ObservationType<IPrecisionObservation> Precision = new ObservationType<IPrecisionObservation>("Precision");
        public static readonly ObservationType<IRTXPositionTypeObservation> RTXPositioningType = new ObservationType<IRTXPositionTypeObservation>("RTXPositioningType");
        public static readonly ObservationType<IRTXVelocityObservation> RTXVelocity = new ObservationType<IRTXVelocityObservation>("RTXVelocity");
        public static readonly ObservationType<IRatioAtInitializationObservation> RatioAtInitialization = new ObservationType<IRatioAtInitializationObservation>("RatioAtInitialization");
        public static readonly ObservationType<IReferenceSourceObservation> ReferenceSource = new ObservationType<IReferenceSourceObservation>("ReferenceSource");
        public static readonly ObservationType<IReferenceSystemObservation> ReferenceSystem = new ObservationType<IReferenceSystemObservation>("ReferenceSystem");
        public static readonly ObservationType<IRmsObservation> Rms = new ObservationType<IRmsObservation>("Rms");
        public static readonly ObservationType<IRtkProgressObservation> RtkProgress = new ObservationType<IRtkProgressObservation>("RtkProgress");
        public static readonly ObservationType<IRtkStatusObservation> RtkStatus = new ObservationType<IRtkStatusObservation>("RtkStatus");
        public static readonly ObservationType<ISatellitesObservation> Satellites = new ObservationType<ISatellitesObservation>("Satellites");
        public static readonly ObservationType<ISolutionTypeObservation> SolutionType = new ObservationType<ISolutionTypeObservation>("SolutionType");
        public static readonly ObservationType<ITiltObservation> Tilt = new ObservationType<ITiltObservation>("Tilt");
        public static readonly ObservationType<ITiltPrecisionObservation> TiltPrecision = new ObservationType<ITiltPrecisionObservation>("TiltPrecision");
        public static readonly ObservationType<IVCVObservation> VCV = new ObservationType<IVCVObservation>("VCV");
        public static readonly ObservationType<IVelocityObservation> Velocity = new ObservationType<IVelocityObservation>("Velocity");

        private readonly string _name;

        protected ObservationType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The typed key of an observation; the type argument is the interface the observation is read as.
    /// </summary>
    public class ObservationType<TObservation> : ObservationType where TObservation : IObservation
    {
        public ObservationType(string name) : base(name) { }
    }
}
