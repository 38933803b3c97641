/*
 * Turns the instrument's correction values into the SDK's instrument-error objects, chosen by the
 * generic type the caller asks for. The constructor checks that the sensor is connected and then
 * gets the correction-values proxy from the interface. IsSupported and GetError each check the
 * connection again. They then map the requested interface type to a CorrectionValueTypeProxy value
 * and ask the proxy about it. GetError wraps the returned proxy error in the matching wrapper
 * class, whose constructor reads its values from that proxy. Five error types are recognized; any
 * other type gives false or the default value.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Corrections;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Corrections;
using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Corrections;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of ISsiCorrectionValues interface.
	/// </summary>
	internal class SsiCorrectionValuesAdapter : SsiCorrectionValuesBase
	{
		/// <summary>
		/// Total Station.
		/// </summary>
		private readonly ProxySensor sensor;
		/// <summary>
		/// Defines total station correction values properties.
		/// </summary>
		private readonly ISsiCorrectionValuesProxy correctionValuesProxy;
		/// <summary>
		/// Initializes a new instance of the SsiCorrectionValuesAdapter class.
		/// </summary>
		/// <param name="sensor">Total Station sensor.</param>
		/// <param name="ssiInterface">Provides access to the application interfaces.</param>
		public SsiCorrectionValuesAdapter(ProxySensor sensor, ISsiInterfaceProxy ssiInterface)
		{
			// The sensor is stored first because the check below reads it through the field; a
			// disconnected sensor throws before the correction proxy is fetched.
			this.sensor = sensor;
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			this.correctionValuesProxy = ISsiCorrectionValuesProxy.getSsiCorrectionValues(ssiInterface);
		}

		/// <summary>
		/// Determines whether a specific total station correction is supported.
		/// </summary>
		/// <typeparam name="TInstrumentError">Instrument error type</typeparam>
		/// <returns>
		/// True if the station supports the correction type.
		/// False if the correction type is unknown or it is not supported by the station.
		/// </returns>
		public override bool IsSupported<TInstrumentError>()
		{
			// The connection is checked on every call, not only at construction, so a sensor that
			// disconnected later throws here instead of returning false.
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			// Types are compared exactly, so only these interface types match; a concrete class
			// that implements one of them falls through to false.
			if (typeof(TInstrumentError) == typeof(IOpticalCollimationError))
			{
				return this.correctionValuesProxy.isSupported(CorrectionValueTypeProxy.CVT_CollimationErrorOptical);
			}

			if (typeof(TInstrumentError) == typeof(ITrackerCollimationError))
			{
				return this.correctionValuesProxy.isSupported(CorrectionValueTypeProxy.CVT_CollimationErrorTracker);
			}

			if (typeof(TInstrumentError) == typeof(IGreenHighPowerLaserCollimationError))
			{
				return this.correctionValuesProxy.isSupported(CorrectionValueTypeProxy.CVT_GreenHighPowerLaserCollimationError);
			}

			if (typeof(TInstrumentError) == typeof(ITrunnionAxisError))
			{
				return this.correctionValuesProxy.isSupported(CorrectionValueTypeProxy.CVT_TrunnionAxisError);
			}

			if (typeof(TInstrumentError) == typeof(ITiltOffset))
			{
				return this.correctionValuesProxy.isSupported(CorrectionValueTypeProxy.CVT_TiltOffset);
			}

			// A type outside the five listed gives false rather than an exception.
			return false;
		}

		/// <summary>
		/// Returns a total station correction by type.
		/// </summary>
		/// <typeparam name="TInstrumentError">Instrument error type</typeparam>
		/// <returns>The correction value.</returns>
		public override TInstrumentError GetError<TInstrumentError>()
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			if (typeof(TInstrumentError) == typeof(IOpticalCollimationError))
			{
				// Each branch follows the same steps: fetch the proxy error for one correction
				// type, return default if it is null, otherwise wrap it.
				IInstrumentErrorProxy instrumentErrorProxy = this.correctionValuesProxy.getError(CorrectionValueTypeProxy.CVT_CollimationErrorOptical);

				// A null proxy error means the instrument gave no value for this correction, so
				// the caller gets default, which is null for these interface types.
				if (instrumentErrorProxy == null)
				{
					return default(TInstrumentError);
				}
				// The cast goes through object because an unconstrained generic cannot be
				// converted from the wrapper directly; it succeeds because the type test above
				// matched the interface the wrapper's base class implements.
				return (TInstrumentError)(object)new OpticalCollimationErrorWrapper(instrumentErrorProxy);
			}

			if (typeof(TInstrumentError) == typeof(ITrackerCollimationError))
			{
				IInstrumentErrorProxy instrumentErrorProxy = this.correctionValuesProxy.getError(CorrectionValueTypeProxy.CVT_CollimationErrorTracker);

				if (instrumentErrorProxy == null)
				{
					return default(TInstrumentError);
				}
				return (TInstrumentError)(object)new TrackerCollimationErrorWrapper(instrumentErrorProxy);
			}

			if (typeof(TInstrumentError) == typeof(IGreenHighPowerLaserCollimationError))
			{
				IInstrumentErrorProxy instrumentErrorProxy = this.correctionValuesProxy.getError(CorrectionValueTypeProxy.CVT_GreenHighPowerLaserCollimationError);

				if (instrumentErrorProxy == null)
				{
					return default(TInstrumentError);
				}

				return (TInstrumentError)(object)new GreenLaserCollimationErrorWrapper(instrumentErrorProxy);
			}

			if (typeof(TInstrumentError) == typeof(ITrunnionAxisError))
			{
				IInstrumentErrorProxy instrumentErrorProxy = this.correctionValuesProxy.getError(CorrectionValueTypeProxy.CVT_TrunnionAxisError);

				if (instrumentErrorProxy == null)
				{
					return default(TInstrumentError);
				}
				return (TInstrumentError)(object)new TrunnionAxisErrorWrapper(instrumentErrorProxy);
			}

			if (typeof(TInstrumentError) == typeof(ITiltOffset))
			{
				IInstrumentErrorProxy instrumentErrorProxy = this.correctionValuesProxy.getError(CorrectionValueTypeProxy.CVT_TiltOffset);

				if (instrumentErrorProxy == null)
				{
					return default(TInstrumentError);
				}

				return (TInstrumentError)(object)new TiltOffsetWrapper(instrumentErrorProxy);
			}

			// Unrecognized types also return default, so the caller cannot tell them apart from a
			// recognized correction with no value.
			return default(TInstrumentError);
		}
	}
}
