using TorvaDor.Connection;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
	/// <summary>
	/// Write-only diagnostics settings; nothing is cached on the managed side, so there is nothing
	/// to refresh.
	/// </summary>
	internal class DiagnosticConnectionParameter : IConnectionParameterDiagnosticSettings, IProxyObjectHolder<IConnectionParameterProxy> {
		private readonly IConnectionParameterProxy _proxyObject;

		public DiagnosticConnectionParameter( IConnectionParameterProxy proxyObject ) {
			_proxyObject = proxyObject;
		}

		/// <summary>
		///     Returns the Proxy associated with this Connection Parameter
		/// </summary>
		public IConnectionParameterProxy ProxyObject {
			get {
				return _proxyObject;
			}
		}

		#region Implementation of IConnectionParameter

		public void UpdateFromProxy() {}

		/// <summary>
		///     The parameter type. See <see cref="ConnectionParameterType" />.
		/// </summary>
		public ConnectionParameterType Type {
			get {
				return ConnectionParameterType.kDiagnostic;
			}
		}

		#endregion

		#region Implementation of IConnectionParameterDiagnosticSettings

		/// <summary>
		///     Method sets the vendor specific diagnostics setting. If the diagnostic setting isn't available that setting will
		///     be ignored.
		/// </summary>
		/// <param name="key">The vendor specific key of the diagnostic setting</param>
		/// <param name="value">The new value for the diagnostic setting.</param>
		public void Set( string key, object value ) {
			// Every value is sent as its ToString() text, so a null value throws here.
			IConnectionParameterProxy.getDiagnosticSettings( ProxyObject ).set( key, value.ToString() );
		}

		#endregion
	}
}
