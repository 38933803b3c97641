using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Totalstation implementation of calibration type
	/// </summary>
    public class CalibrationTypeTotalStation : CalibrationType
    {
		/// <summary>
		/// Instrument calibration for Compensator
		/// </summary>
		public static readonly CalibrationType<CompensatorCalibration> Compensator = new CalibrationType<CompensatorCalibration>("Compensator");

		/// <summary>
		/// Instrument calibration for Autolock
		/// </summary>
		public static readonly CalibrationType<AutolockCalibration> Autolock = new CalibrationType<AutolockCalibration>("Autolock");

		/// <summary>
		/// Instrument calibration for AutolockAutomatic
		/// </summary>
		public static readonly CalibrationType<AutolockCalibrationAutomatic> AutolockAutomatic = new CalibrationType<AutolockCalibrationAutomatic>("AutolockAutomatic");

		/// <summary>
		/// Instrument calibration for CollimationError
		/// </summary>
		public static readonly CalibrationType<CollimationErrorCalibration> CollimationError = new CalibrationType<CollimationErrorCalibration>("CollimationError");

		/// <summary>
		/// Instrument calibration for CollimationAndTrunnionAxisError
		/// </summary>
		public static readonly CalibrationType<CollimationAndTrunnionAxisErrorCalibration> CollimationAndTrunnionAxisError = new CalibrationType<CollimationAndTrunnionAxisErrorCalibration>("CollimationAndTrunnionAxisError");
        

		/// <summary>
		/// Instrument calibration for TrunnionAxisError
		/// </summary>
		public static readonly CalibrationType<TrunnionAxisErrorCalibration> TrunnionAxisError = new CalibrationType<TrunnionAxisErrorCalibration>("TrunnionAxisError");

		/// <summary>
		/// Instrument calibration for GreenHighPowerLaser
		/// </summary>
		public static readonly CalibrationType<GreenHighPowerLaserCalibration> GreenHighPowerLaser = new CalibrationType<GreenHighPowerLaserCalibration>("GreenHighPowerLaser");

		/// <summary>
		/// Instrument calibration for AutoFocus
		/// </summary>
		public static readonly CalibrationType<AutoFocusCalibration> AutoFocus = new CalibrationType<AutoFocusCalibration>("AutoFocus");

		/// <summary>
		/// Instrument calibration for AutolockReset
		/// </summary>
		public static readonly CalibrationType<AutolockCalibrationReset> AutolockReset = new CalibrationType<AutolockCalibrationReset>("AutolockReset");

		/// <summary>
		/// Laser calibration 
		/// </summary>
        public static readonly CalibrationType<LaserCalibration> LaserCalibration = new CalibrationType<LaserCalibration>("LaserCalibration");

		/// <summary>
		/// Laser focus calibration for laser distance
		/// </summary>
        public static readonly CalibrationType<LaserFocusCalibration> LaserFocus = new CalibrationType<LaserFocusCalibration>("LaserFocus");

        /// <summary>
        /// Instrument calibration FieldCalibrationAutomatic
        /// </summary>
        public static readonly CalibrationType<FieldCalibrationAutomatic> FieldCalibrationAutomatic = new CalibrationType<FieldCalibrationAutomatic>("FieldCalibrationAutomatic");

        /// <summary>
        /// Instrument calibration report
        /// </summary>
        public static readonly CalibrationType<CalibrationReport> CalibrationReport = new CalibrationType<CalibrationReport>("CalibrationReport");

        /// <summary>
        /// Instrument system diagnostic report
        /// </summary>
        public static readonly CalibrationType<SystemDiagnosticReport> SystemDiagnosticReport = new CalibrationType<SystemDiagnosticReport>("SystemDiagnosticReport");
		
		/// <summary>
		/// The constructor is private, so no code outside this class can add new total station
		/// calibration types; the static fields are the full set.
		/// </summary>
		private CalibrationTypeTotalStation(string name) : base(name) { }
	}
}
