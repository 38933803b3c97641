namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>Defines the status of an ongoing network (NTRIP or RTXViaIP) or GPRS operation.
	/// </para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration type. This affects only parameters, not fields. This enumeration is for reporting the current status of network (NTRIP or RTXViaIP) or GPRS operation. For simplicity reasons this enumeration type is not part of the public articles.
	/// </para>
	/// </summary>
	public enum GPRSNtripStartStatusProxy
	{
		/// <summary>
		/// General initiation.
		/// </summary>
		GPRSNTRIP_Prepare = 0,
		/// <summary>
		/// Check if GPRS data communication is possible.
		/// </summary>
		GPRSNTRIP_CheckPPP = 1,
		/// <summary>
		/// Initialize PPP channel.
		/// </summary>
		GPRSNTRIP_InitPPP = 2,
		/// <summary>
		/// Verify PIN number.
		/// </summary>
		GPRSNTRIP_CheckPin = 3,
		/// <summary>
		/// Establish PPP stream.
		/// </summary>
		GPRSNTRIP_StartPPP = 4,
		/// <summary>
		/// PPP stream connected and open.
		/// </summary>
		GPRSNTRIP_PPPRunning = 5,
		/// <summary>
		/// Initialize network connection.
		/// </summary>
		GPRSNTRIP_InitNTRIP = 6,
		/// <summary>
		/// Connect to network casters.
		/// </summary>
		GPRSNTRIP_StartNTRIP = 7,
		/// <summary>
		/// Wait for reception of correction data.
		/// </summary>
		GPRSNTRIP_WaitCorrectiondata = 8,
		/// <summary>
		/// Correction data received - network data connection stable.
		/// </summary>
		GPRSNTRIP_NTRIPRunning = 9,
		/// <summary>
		/// Request the source table via an active network connection.
		/// </summary>
		GPRSNTRIP_GetSourceTable = 10,
		/// <summary>
		/// Parse source table.
		/// </summary>
		GPRSNTRIP_GetSourceTableCount = 11,
		/// <summary>
		/// Establish a connection for RTX satellite correction data (including authentication).
		/// </summary>
		GPRSNTRIP_StartRTXViaIP = 12,
		/// <summary>
		/// Data stream via RTX via IP connection established running.
		/// </summary>
		GPRSNTRIP_RTXViaIPRunning = 13,
		/// <summary>
		/// Start RTX data stream from satellite (with buffered correction data).
		/// </summary>
		GPRSNTRIP_StartRTXViaSatellite = 14,
		/// <summary>
		/// Buffered correction data stream up and running.
		/// </summary>
		GPRSNTRIP_RTXViaSatelliteRunning = 15
	}
}
