using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of IGreenHighPowerLaserCollimationError interface.
	/// </summary>
	internal class GreenLaserCollimationErrorWrapper : GreenHighPowerLaserCollimationError
	{
		/// <summary>
		/// Initializes a new instance of the GreenLaserCollimationErrorWrapper class.
		/// </summary>
		/// <param name="proxyObject">Associated proxy object.</param>
		public GreenLaserCollimationErrorWrapper(IInstrumentErrorProxy proxyObject)
			: base(GreenLaserCollimationErrorWrapper.GetGreenLaserCollimationError(proxyObject).getHorizontalAngle(), GreenLaserCollimationErrorWrapper.GetGreenLaserCollimationError(proxyObject).getVerticalAngle())
		{
		}

		/// <summary>
		/// Extracts GreenHighPowerLaserCollimationError object from Proxy instrument error object.
		/// </summary>
		/// <param name="instrumentErrorProxy">Proxy instrument error.</param>
		/// <returns>Green high power laser collimation error.</returns>
		private static IGreenHighPowerLaserCollimationErrorProxy GetGreenLaserCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
		{
			// This is called twice per construction, once for each angle passed to the base. Each
			// call converts the same proxy again.
			return IGreenHighPowerLaserCollimationErrorProxy.getGreenHighPowerLaserCollimationError(instrumentErrorProxy);
		}
	}
}
