using System;
using System.Collections.Generic;
using System.Linq;

namespace Messages
{
	/// <summary>
	/// An XNP instrument over a connection: what every instrument offers (identity, capabilities,
	/// power state, radio settings). The connection must be set up for this class to be of use.
	/// </summary>
	internal abstract class RecordWrapper : IDisposable
	{
		protected readonly SsiConnection Source;

		/// <summary>
		/// The last device status reported by the connection; null until the first report.
		/// </summary>
		public DeviceStatus Payload;

		/// <summary>
		/// Raised with each device status the connection reports, after Payload holds it.
		/// </summary>
		public event EventHandler<StateChangedEventArgs> Changed;

		protected RecordWrapper(SsiConnection connection)
		{
			this.Source = connection;
			this.Source.StatusChanged += this.OnStatusChanged;
		}

		private void OnStatusChanged(object sender, StateChangedEventArgs e)
		{
			this.Payload = e.State;
			if (this.Changed != null)
			{
				this.Changed(sender, e);
			}
		}

		internal bool Matches(CapabilityFlag flag)
		{
			return this.Source.HasServiceFlag(flag);
		}

		public string GetCode()
		{
			return this.Source.InstrumentVersion;
		}

		public string GetLabel()
		{
			return this.Source.InstrumentName;
		}

		public string GetSummary()
		{
			return this.Source.InstrumentSerialNumber;
		}

		public string GetKey()
		{
			return this.Source.InstrumentModel;
		}

		/// <summary>
		/// The capabilities the instrument reports as not working.
		/// </summary>
		public WorkspaceState[] GetItems()
		{
			return this.Source.FilteredCapabilities;
		}

		/// <summary>
		/// A copy of the root causes, so the caller's changes don't reach the connection.
		/// </summary>
		public List<string> GetNames()
		{
			return this.Source.CapabilityNames.ToList();
		}

		/// <summary>
		/// Asks for the device status; it arrives through Changed and then stands in Payload.
		/// </summary>
		public void Refresh()
		{
			this.Source.RequestStatus();
		}

		public GetChannelRangeResponse GetDetails()
		{
			return this.Source.GetConfiguration();
		}

		/// <summary>
		/// Sets the Wi-Fi channel; the channel configuration and ranges are read back and written
		/// unchanged.
		/// </summary>
		public void ReadCodes(int channel)
		{
			GetChannelRangeResponse range = this.GetDetails();
			this.Source.SetCapabilities(channel, range.ChannelConfig, range.ChannelRanges.Select(c => (int)(ushort)c));
		}

		/// <summary>
		/// Sets the network key.
		/// </summary>
		public void SetName(string key)
		{
			this.Source.SetServiceName(key);
		}

		public void ReadIdentity(out string ssid, out string key)
		{
			// The network info carries the SSID; no request reads the key back.
			ssid = (string)this.Source.GetStatusInfo().Parameters;
			key = string.Empty;
		}

		public GetHalowApChannelsReply GetConfig()
		{
			return this.Source.GetApChannels();
		}

		public void ReadProfile(out string ssid, out uint channel, out uint txPower, out Bounds domain, out AuthenticationMode mode)
		{
			GetHalowNetworkApInfoReply reply = this.Source.GetDeviceConfig();
			ssid = (string)reply.ModuleInfo;
			channel = (uint)reply.PrimaryChannel;
			txPower = (uint)reply.SecondaryChannel;
			Enum.TryParse((string)reply.SecondaryModuleInfo, true, out domain);
			mode = reply.NetworkConfig;
		}

		public void SetLimit(uint channel)
		{
			this.Source.SetDeviceMode(channel);
		}

		public void SetWindow(uint txPower)
		{
			this.Source.SetPowerMode(txPower);
		}

		public void SetRegion(Bounds domain)
		{
			this.Source.SetDeviceRegion(domain);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			this.Source.StatusChanged -= this.OnStatusChanged;
		}
	}
}
