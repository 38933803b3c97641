namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>
	/// Enumeration defining if the antenna direction is available and, if yes, to which degree
	/// the IMU is considered aligned with respect to the vehicle.
	/// </para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration
	/// type. This affects only parameters, not fields. This enumeration type is not part of the public articles. Moreover, this
	/// enumeration has not been linked to a VeHiclE parameter in the past and therefore only the aliasing string SSICD_IMUAlignmentStatus
	/// is provided.
	/// </para>
	/// </summary>
	public enum IMUAlignmentStatusProxy
	{
		/// <summary>
		/// Antenna direction not available.
		/// </summary>
		IMUAS_NotAvailable = 0,
		/// <summary>
		/// Antenna direction available, but the IMU is not field aligned (yet).
		/// </summary>
		IMUAS_Unaligned = 1,
		/// <summary>
		/// Antenna direction available, the IMU is approximate field aligned. Better alignment is desirable.
		/// </summary>
		IMUAS_Coarse = 2,
		/// <summary>
		/// Antenna direction available, the IMU is very well aligned. Further improvement is not required.
		/// </summary>
		IMUAS_Fine = 3
	}
}
