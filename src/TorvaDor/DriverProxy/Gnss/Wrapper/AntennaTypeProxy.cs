namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>
	/// Defines the antenna types available on a GNSSDevice or GNSSSensor.
	/// </para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration
	/// type. This affects only parameters, not fields. For simplicity reason this enumeration type is not part of the public
	/// articles. Moreover, this enumeration has not been linked to a VeHiclE parameter in the past and therefore only the aliasing
	/// string SSICD_AntennaType is provided.
	/// </para>
	/// </summary>
	public enum AntennaTypeProxy
	{
		/// <summary>
		/// An antenna that is physically part of the GNSSDevice or GNSSSensor.
		/// </summary>
		Internal = 0,
		/// <summary>
		/// An antenna that is not physically part of the GNSSDevice or GNSSSensor.
		/// </summary>
		External = 1
	}
}
