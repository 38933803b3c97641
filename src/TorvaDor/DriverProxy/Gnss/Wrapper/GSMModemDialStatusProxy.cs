namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>Defines the status of an ongoing modem operation. It is not used with an external modem.
	/// 	</para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration type. This affects only parameters, not fields. This enumeration is for reporting the current status of modem operation. For simplicity reasons this enumeration type is not part of the public articles.
	/// </para>
	/// </summary>
	public enum GSMModemDialStatusProxy
	{
		/// <summary>
		/// General initiation.
		/// </summary>
		GSMModem_Prepare = 0,
		/// <summary>
		/// GSM module initiation, switch power on.  Requires 15-25s only for GSM module.
		/// </summary>
		GSMModem_Init = 1,
		/// <summary>
		/// PIN number is entered.
		/// </summary>
		GSMModem_CheckPin = 2,
		/// <summary>
		/// Registration of GSM connection. It may take up to 1 minute to register the following steps.
		/// </summary>
		GSMModem_CheckNetWork = 3,
		/// <summary>
		/// Dial in progress.
		/// </summary>
		GSMModem_Dialing = 4,
		/// <summary>
		/// Hang up in progress.
		/// </summary>
		GSMModem_HangingUp = 5,
		/// <summary>
		/// Established, and running.
		/// </summary>
		GSMModem_Connected = 6
	}
}
