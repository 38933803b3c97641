/*
 * Reports the two instrument errors the device provides, tilt offset and tracker collimation, by
 * matching the requested generic type and reading the values from the device.
 */
using TorvaDor.DriverCommon.Interfaces.Corrections;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Corrections;
using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.Interfaces.TotalStation.Corrections;

namespace Messages;

internal class CorrectionValuesAdapter : SsiCorrectionValuesBase
{
	private readonly VisionDriver driver;

	public CorrectionValuesAdapter(VisionDriver driver)
	{
		this.driver = driver;
	}

	public override bool IsSupported<TInstrumentError>()
	{
		this.driver.EnsureConnected();
		if (typeof(TInstrumentError) == typeof(ITiltOffset))
		{
			return true;
		}
		if (typeof(TInstrumentError) == typeof(ITrackerCollimationError))
		{
			return true;
		}
		return false;
	}

	public override TInstrumentError GetError<TInstrumentError>()
	{
		this.driver.EnsureConnected();
		// The device fills a struct through an out parameter, and its values go into a new
		// implementation of the interface. The value is routed through object so the concrete type
		// can be cast to the generic parameter.
		if (typeof(TInstrumentError) == typeof(ITiltOffset))
		{
			this.driver.Device.GetTiltCalibrationOffset(out TiltOffsetData tiltOffset);
			return (TInstrumentError)(object)new TiltOffset(tiltOffset.X, tiltOffset.Y);
		}
		if (typeof(TInstrumentError) == typeof(ITrackerCollimationError))
		{
			this.driver.Device.GetTrackerCollimationError(out CalibrationResult collimation);
			return (TInstrumentError)(object)new TrackerCollimationError(collimation.Horizontal, collimation.Vertical);
		}
		// Any other type returns default, which is null for interface types; this matches
		// IsSupported returning false.
		return default(TInstrumentError);
	}
}
