using System;
using TorvaDor.DriverCommon.Interfaces.OptionCode;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.OptionCode
{
	/// <summary>
	/// Installs option codes on a connected sensor.
	/// </summary>
	public class SsiOptionCode
		: SsiOptionCodeBase
	{
		private readonly ProxySensor m_ProxySensor;

		private readonly ISsiOptionCodeProxy m_SsiOptionCodeProxy;

		/// <summary>
		/// Initializes a new instance of the <see cref="SsiOptionCode"/> class.
		/// </summary>
		public SsiOptionCode(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
		{
			m_ProxySensor = proxySensor;

			// The connection must be online at construction, otherwise no option code proxy is
			// created.
			if (m_ProxySensor.ConnectionState == TorvaDor.Connection.ConnectionState.Online)
			{
				// Validate connection online state, throw exception if not.
			}
			else
			{
				throw new NotConnectedException();
			}

			m_SsiOptionCodeProxy = ISsiOptionCodeProxy.getSsiOptionCode(interfaceProxy);
		}

		public override void InstallOptionCode(string code)
		{
			// The online state is checked again on each install, since the sensor may have
			// disconnected after construction.
			if (m_ProxySensor.ConnectionState == TorvaDor.Connection.ConnectionState.Online)
			{
				// Validate connection online state, throw exception if not.
			}
			else
			{
				throw new NotConnectedException();
			}

			// A null code throws ArgumentNullException and an empty one ArgumentException; neither
			// is sent to the device.
			if (code != null)
			{
				// Validate option code is not null.
			}
			else
			{
				throw new ArgumentNullException("code");
			}

			if (code != string.Empty)
			{
				// Validate option code is not empty.
			}
			else
			{
				throw new ArgumentException("code is empty");
			}

			// Only a non-null, non-empty code reaches the proxy; other content is left for the
			// device to judge.
			m_SsiOptionCodeProxy.installOptionCode(code);
		}
	}
}
