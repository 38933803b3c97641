using TorvaDor.DriverCommon.Interfaces.TotalStation.Corrections;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of ITiltOffset interface.
	/// </summary>
	internal class TiltOffsetWrapper : TiltOffset
	{
		/// <summary>
		/// Initializes a new instance of the TiltOffsetWrapper class.
		/// </summary>
		/// <param name="proxyObject">Associated proxy object.</param>
		public TiltOffsetWrapper(IInstrumentErrorProxy proxyObject)
			: base(TiltOffsetWrapper.GetTiltOffset(proxyObject).getTrunnion(), TiltOffsetWrapper.GetTiltOffset(proxyObject).getSighting())
		{
		}

		/// <summary>
		/// Extracts TiltOffset object from Proxy instrument error object.
		/// </summary>
		/// <param name="instrumentErrorProxy">Proxy instrument error.</param>
		/// <returns>Tilt offset.</returns>
		private static ITiltOffsetProxy GetTiltOffset(IInstrumentErrorProxy instrumentErrorProxy)
		{
			// The constructor calls this conversion twice, once to read the trunnion value and
			// once to read the sighting value. These are passed to the base in that order.
			return ITiltOffsetProxy.getTiltOffset(instrumentErrorProxy);
		}
	}
}
