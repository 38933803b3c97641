/*
 * Builds calibration objects for a total station from the calibration containers its proxy
 * reports. MapCalibration reads each container's proxy type, converts the container to the
 * matching proxy interface through that interface's static getter, and wraps the result in a
 * bridge or adapter class together with the stored sensor. MapCalibrationType turns the same proxy
 * types into total-station calibration type values. Any type not listed in a switch goes to the
 * SsiCalibration base, which also receives the sensor and proxy at construction.
 */
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
	internal class TotalStationCalibrationMapper : SsiCalibration
	{
		public TotalStationCalibrationMapper(ProxySensor proxySensor, ISsiInterfaceProxy proxy) : base(proxySensor, proxy)
		{
			// The base receives the sensor too; this copy is the one MapCalibration passes to each
			// object it creates.
			this.proxySensor = proxySensor;
		}

		protected override CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
		{
			// Each getter converts the generic container into the typed proxy that the chosen
			// class needs, so a case and its getter must name the same calibration type.
			switch (calibrationContainerProxy.getType())
			{
			case CalibrationTypeProxy.AUTOLOCK_AUTOMATIC:
				return new AutolockCalibrationAutomaticBridge(this.proxySensor, IAutolockAutomaticCalibrationProxy.getAutolockAutomaticCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.AUTOLOCK:
				return new AutolockCalibrator(this.proxySensor, IAutolockCalibrationProxy.getAutolockCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.AUTOLOCK_CALIBRATION_RESET:
				return new AutolockCalibrationAdapter(this.proxySensor, IAutolockCalibrationResetProxy.getAutolockCalibrationReset(calibrationContainerProxy));
			case CalibrationTypeProxy.AUTOFOCUS_CALIBRATION:
				return new AutoFocusCalibrationAdapter(this.proxySensor, IAutoFocusCalibrationProxy.getAutoFocusCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.CAMERA_CALIBRATION_AUTOMATIC:
				return new CameraCalibrationAutomaticBridge(this.proxySensor, ICameraCalibrationAutomaticProxy.getCameraCalibrationAutomatic(calibrationContainerProxy));
			case CalibrationTypeProxy.CAMERA_CALIBRATION_RESET:
				return new CameraCalibrationResetAdapter(this.proxySensor, ICameraCalibrationResetProxy.getCameraCalibrationReset(calibrationContainerProxy));
			case CalibrationTypeProxy.LASER_CALIBRATION:
				return new LaserCalibrationBridge(this.proxySensor, ILaserCalibrationProxy.getLaserCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.LASERFOCUS_CALIBRATION:
				return new LaserFocusCalibrationBridge(this.proxySensor, ILaserFocusCalibrationProxy.getLaserFocusCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.COLLIMATION_ERROR:
				return new CollimationErrorCalibrationAdapter(this.proxySensor, ICollimationErrorCalibrationProxy.getCollimationErrorCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.TRUNNIONAXIS_ERROR:
				return new TrunnionAxisCalibrationDriver(this.proxySensor, ITrunnionAxisErrorCalibrationProxy.getTrunnionAxisErrorCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.COLLIMATION_AND_TRUNNIONAXIS_ERROR:
				return new CollimationTrunnionCalibration(this.proxySensor, ICollimationAndTrunnionAxisErrorCalibrationProxy.getCollimationAndTrunnionAxisErrorCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.TILT_COMPENSATOR:
				return new CompensatorCalibrationAdapter(this.proxySensor, ITiltCompensatorCalibrationProxy.getTiltCompensatorCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.GREENHIGHPOWER_LASER:
				// The GreenLaserCalibration constructor reads and maps all of its steps from the
				// proxy straight away.
				return new GreenLaserCalibration(this.proxySensor, IGreenHighPowerLaserCalibrationProxy.getGreenHighPowerLaserCalibration(calibrationContainerProxy));
			case CalibrationTypeProxy.FIELD_CALIBRATION_AUTOMATIC:
				return new FieldCalibrationBridge(this.proxySensor, IFieldCalibrationAutomaticProxy.getFieldCalibrationAutomatic(calibrationContainerProxy));
			case CalibrationTypeProxy.SYSTEM_DIAGNOSTIC_REPORT:
				return new SystemDiagnosticReportBridge(this.proxySensor, ISystemDiagnosticReportProxy.getSystemDiagnosticReport(calibrationContainerProxy));
			case CalibrationTypeProxy.CALIBRATION_REPORT:
				return new CalibrationReportBridge(this.proxySensor, ICalibrationReportProxy.getCalibrationReport(calibrationContainerProxy));
			default:
				// Any other type is resolved by the base mapping.
				return base.MapCalibration(calibrationContainerProxy);
			}
		}

		protected override TorvaDor.Interfaces.Calibration.CalibrationType MapCalibrationType(CalibrationTypeProxy type)
		{
			// Only ten of the sixteen types handled in MapCalibration have a total-station value
			// here; the autolock reset, autofocus, camera and two laser types fall to the base, so
			// LASER_CALIBRATION, for example, gets whatever the base returns.
			switch (type)
			{
			case CalibrationTypeProxy.AUTOLOCK_AUTOMATIC:
				return CalibrationTypeTotalStation.AutolockAutomatic;
			case CalibrationTypeProxy.AUTOLOCK:
				return CalibrationTypeTotalStation.Autolock;
			case CalibrationTypeProxy.COLLIMATION_ERROR:
				return CalibrationTypeTotalStation.CollimationError;
			case CalibrationTypeProxy.TRUNNIONAXIS_ERROR:
				return CalibrationTypeTotalStation.TrunnionAxisError;
			case CalibrationTypeProxy.COLLIMATION_AND_TRUNNIONAXIS_ERROR:
				return CalibrationTypeTotalStation.CollimationAndTrunnionAxisError;
			case CalibrationTypeProxy.TILT_COMPENSATOR:
				return CalibrationTypeTotalStation.Compensator;
			case CalibrationTypeProxy.GREENHIGHPOWER_LASER:
				return CalibrationTypeTotalStation.GreenHighPowerLaser;
			case CalibrationTypeProxy.FIELD_CALIBRATION_AUTOMATIC:
				return CalibrationTypeTotalStation.FieldCalibrationAutomatic;
			case CalibrationTypeProxy.SYSTEM_DIAGNOSTIC_REPORT:
				return CalibrationTypeTotalStation.SystemDiagnosticReport;
			case CalibrationTypeProxy.CALIBRATION_REPORT:
				return CalibrationTypeTotalStation.CalibrationReport;
			default:
				return base.MapCalibrationType(type);
			}
		}

		/// <summary>
		/// Set once in the constructor and read by every case of MapCalibration.
		/// </summary>
		private readonly ProxySensor proxySensor;
	}
}
