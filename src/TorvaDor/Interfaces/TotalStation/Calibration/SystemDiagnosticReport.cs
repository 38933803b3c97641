using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type SystemDiagnosticReport: the instrument's system diagnostic report, read through its steps
	/// </summary>
	public abstract class SystemDiagnosticReport : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.SystemDiagnosticReport; } }
	}
}
