using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of ICollimationError interface.
	/// </summary>
	internal class CollimationErrorWrapper : CollimationErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the CollimationErrorWrapper class.
		/// </summary>
		/// <param name="proxyObject">Associated proxy object.</param>
		public CollimationErrorWrapper(IInstrumentErrorProxy proxyObject)
			: base(CollimationErrorWrapper.GetCollimationError(proxyObject).getHorizontalAngle(), CollimationErrorWrapper.GetCollimationError(proxyObject).getVerticalAngle())
		{
		}

		/// <summary>
		/// Extracts CollimationError object from Proxy instrument error object.
		/// </summary>
		/// <param name="instrumentErrorProxy">Proxy instrument error.</param>
		/// <returns>Collimation error.</returns>
		private static ICollimationErrorProxy GetCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
		{
			// This builds the collimation view from the generic proxy. The constructor calls it
			// twice, once for the horizontal angle and once for the vertical.
			return ICollimationErrorProxy.getICollimationError(instrumentErrorProxy);
		}
	}
}
