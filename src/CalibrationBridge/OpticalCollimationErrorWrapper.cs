using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of IOpticalCollimationError interface.
	/// </summary>
	internal class OpticalCollimationErrorWrapper : OpticalCollimationError
	{
		/// <summary>
		/// Initializes a new instance of the OpticalCollimationErrorWrapper class.
		/// </summary>
		/// <param name="proxyObject">Associated proxy object.</param>
		public OpticalCollimationErrorWrapper(IInstrumentErrorProxy proxyObject)
			: base(OpticalCollimationErrorWrapper.GetOpticalCollimationError(proxyObject).getHorizontalAngle(), OpticalCollimationErrorWrapper.GetOpticalCollimationError(proxyObject).getVerticalAngle())
		{
		}

		/// <summary>
		/// Extracts OpticalCollimationError object from Proxy instrument error object.
		/// </summary>
		/// <param name="instrumentErrorProxy">Proxy instrument error.</param>
		/// <returns>Optical collimation error.</returns>
		private static IOpticalCollimationErrorProxy GetOpticalCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
		{
			// The constructor calls this conversion once for the horizontal angle and once for the
			// vertical angle. The result is not cached between the two calls.
			return IOpticalCollimationErrorProxy.getOpticalCollimationError(instrumentErrorProxy);
		}
	}
}
