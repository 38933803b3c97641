using TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of ITrunnionAxisError interface.
	/// </summary>
	internal class TrunnionAxisErrorWrapper : TrunnionAxisError
	{
		/// <summary>
		/// Initializes a new instance of the TrunnionAxisErrorWrapper class.
		/// </summary>
		/// <param name="proxyObject">Associated proxy object.</param>
		public TrunnionAxisErrorWrapper(IInstrumentErrorProxy proxyObject)
			: base(TrunnionAxisErrorWrapper.GetTrunnionAxisError(proxyObject).getAngle())
		{
		}

		/// <summary>
		/// Extracts TrunnionAxisError object from Proxy instrument error object.
		/// </summary>
		/// <param name="instrumentErrorProxy">Proxy instrument error.</param>
		/// <returns>Trunnion axis error.</returns>
		private static ITrunnionAxisErrorProxy GetTrunnionAxisError(IInstrumentErrorProxy instrumentErrorProxy)
		{
			// The trunnion axis error carries a single angle, so the constructor calls this
			// conversion only once.
			return ITrunnionAxisErrorProxy.getTrunnionAxisError(instrumentErrorProxy);
		}
	}
}
