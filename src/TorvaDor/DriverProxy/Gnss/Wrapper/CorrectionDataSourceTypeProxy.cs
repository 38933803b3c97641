namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>Defines the communication that is established with a base/reference station or VRS position
	/// server to receive correction data.
	/// </para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration type. This affects only parameters, not fields. For simplicity reason this enumeration type is not part of the public articles. Moreover, this enumeration has not been linked to a VeHiclE parameter in the past and therefore only the aliasing string SSICD_CorrectionDataSourceType is provided.
	/// </para>
	/// </summary>
	public enum CorrectionDataSourceTypeProxy
	{
		/// <summary>
		/// A correction data stream will be received from an NTRIP caster over a GPRS
		/// connection using an IP address and port.
		/// </summary>
		CorrectionDataSourceType_NTRIP = 0,
		/// <summary>
		/// A correction data stream is available over the GSM connection over the built
		/// in modem. A NTRIP mount point and IP address is derived from the location.
		/// </summary>
		CorrectionDataSourceType_GSMInternal = 1,
		/// <summary>
		/// A correction data stream is available over the GSM connection over an external
		/// modem. A NTRIP mount point and IP address is derived from the location.
		/// </summary>
		CorrectionDataSourceType_GSM = 2,
		/// <summary>
		/// In Rover configuration - the correction data is received from an internally
		/// connected Radio module. The Radio module is typically located in the Receiver.
		/// In Base configuration - the correction data is transmitted via an internally
		/// connected Radio module. The Radio module is typically located in the Receiver.
		/// </summary>
		CorrectionDataSourceType_RadioRover = 3,
		/// <summary>
		/// Base-side counterpart of RadioRover: corrections are sent out through the internal radio
		/// module.
		/// </summary>
		CorrectionDataSourceType_RadioBase = 4,
		/// <summary>
		/// Receive correction data from an externally connected device (such as a phone
		/// or tablet), over a Bluetooth connection using SPP (serial port profile).
		/// </summary>
		CorrectionDataSourceType_BluetoothRover = 5,
		/// <summary>
		/// Send correction data to an externally connected device (such as a phone or
		/// tablet), over a Bluetooth connection using SPP (serial port profile).
		/// </summary>
		CorrectionDataSourceType_BluetoothBase = 6,
		/// <summary>
		/// Brimeto-specific format containing correction data supplied by a RTX Satellite
		/// Correction provider.
		/// </summary>
		CorrectionDataSourceType_RTXViaSatellite = 7,
		/// <summary>
		/// Same as "NTRIP" , but the receiver cannot build the VRS position. Instead this information is provided in a stream that is sent to the NTRIP caster.
		/// </summary>
		CorrectionDataSourceType_NTRIPWithVRSPosition = 8,
		/// <summary>
		/// The correction data stream is available via TCP/IP.
		/// </summary>
		CorrectionDataSourceType_DirectIP = 9,
		/// <summary>
		/// The correction data stream is sent via TCP/IP to a port.
		/// </summary>
		CorrectionDataSourceType_DirectIPBase = 10,
		/// <summary>
		/// Brimeto-specific format containing correction data generated from RTX network
		/// data.
		/// </summary>
		CorrectionDataSourceType_RTXViaIP = 11,
		/// <summary>
		/// Correction data is received from paired Brimeto Hub.
		/// </summary>
		CorrectionDataSourceType_BrimetoHub = 12,
		/// <summary>
		/// Correction data is received using PPP service.
		/// </summary>
		CorrectionDataSourceType_PPP_Service = 13,
		/// <summary>
		/// External correction data is used.
		/// </summary>
		CorrectionDataSourceType_ExternalCorrectionData = 14
	}
}
