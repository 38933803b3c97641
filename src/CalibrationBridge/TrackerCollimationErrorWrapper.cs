using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of ITrackerCollimationError interface.
	/// </summary>
	internal class TrackerCollimationErrorWrapper : TrackerCollimationError
	{
		/// <summary>
		/// Initializes a new instance of the TrackerCollimationErrorWrapper class.
		/// </summary>
		/// <param name="proxyObject">Associated proxy object.</param>
		public TrackerCollimationErrorWrapper(IInstrumentErrorProxy proxyObject)
			: base(TrackerCollimationErrorWrapper.GetTrackerCollimationError(proxyObject).getHorizontalAngle(), TrackerCollimationErrorWrapper.GetTrackerCollimationError(proxyObject).getVerticalAngle())
		{
		}

		/// <summary>
		/// Extracts TrackerCollimationError object from Proxy instrument error object.
		/// </summary>
		/// <param name="instrumentErrorProxy">Proxy instrument error.</param>
		/// <returns>Tracker collimation error.</returns>
		private static ITrackerCollimationErrorProxy GetTrackerCollimationError(IInstrumentErrorProxy instrumentErrorProxy)
		{
			// The constructor calls this twice on the same proxy, once for each angle. The
			// horizontal angle is passed first, then the vertical.
			return ITrackerCollimationErrorProxy.getTrackerCollimationError(instrumentErrorProxy);
		}
	}
}
