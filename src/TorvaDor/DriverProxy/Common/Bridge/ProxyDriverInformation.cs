/*
 * Copies a native driver's information proxy into plain properties once, at construction, and
 * parses the unique id string into a Guid.
 */
using System;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge
{
	public class ProxyDriverInformation : IDriverInformation
	{
		public ProxyDriverInformation(IDriverInformationProxy driverInformation)
		{
			// Guid.Parse throws if the string is null or not a valid GUID, so construction fails.
			UniqueId = Guid.Parse(driverInformation.getUniqueId());
			DisplayName = driverInformation.getDisplayName();
			Version = driverInformation.getVersion();
			Copyright = driverInformation.getCopyright();
			LicenseName = driverInformation.getLicenseName();
		}

		public Guid UniqueId { get;  private set; }

		public string DisplayName { get; private set; }

		public string Version { get; private set; }

		public string Copyright { get; private set; }

		public string LicenseName { get; private set; }

	}
}
