namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>Defines the format of the correction data used by the GNSSDevice or GNSSSensor.
	/// 	</para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration type. This affects only parameters, not fields. For simplicity reason this enumeration type is not part of the public articles. Moreover, this enumeration has not been linked to a VeHiclE parameter in the past and therefore only the aliasing string SSICD_CorrectionDataFormat is provided.
	/// </para>
	/// </summary>
	public enum CorrectionDataFormatProxy
	{
		/// <summary>
		/// RTCM2.1.
		/// </summary>
		CorrectionDataFormat_RTCM21 = 0,
		/// <summary>
		/// RTCM 2.2.
		/// </summary>
		CorrectionDataFormat_RTCM22 = 1,
		/// <summary>
		/// RTCM2.3.
		/// </summary>
		CorrectionDataFormat_RTCM23 = 2,
		/// <summary>
		/// RTCM3.0.
		/// </summary>
		CorrectionDataFormat_RTCM30 = 3,
		/// <summary>
		/// RTCM2.3 VRS format.
		/// </summary>
		CorrectionDataFormat_RTCMVRS = 4,
		/// <summary>
		/// RTCM2.3 FKP format.
		/// </summary>
		CorrectionDataFormat_RTCMFKP = 5,
		/// <summary>
		/// Brimeto specific CMR format.
		/// </summary>
		CorrectionDataFormat_CMR = 6,
		/// <summary>
		/// Brimeto specific CMR+ format.
		/// </summary>
		CorrectionDataFormat_CMRPLUS = 7,
		/// <summary>
		/// Brimeto specific CMRx format.
		/// </summary>
		CorrectionDataFormat_CMRX = 8,
		/// <summary>
		/// Brimeto specific CMR VRS format.
		/// </summary>
		CorrectionDataFormat_CMRVRS = 9,
		/// <summary>
		/// RTCM3.2.
		/// </summary>
		CorrectionDataFormat_RTCM32 = 10,
		/// <summary>
		/// Brimeto ATOM format standard.
		/// </summary>
		CorrectionDataFormat_ATOM_STANDARD = 11,
		/// <summary>
		/// Brimeto ATOM format compact.
		/// </summary>
		CorrectionDataFormat_ATOM_COMPACT = 12,
		/// <summary>
		/// Brimeto ATOM format super compact.
		/// </summary>
		CorrectionDataFormat_ATOM_SCOMPACT = 13,
		/// <summary>
		/// Brimeto specific CMRx VRS format.
		/// </summary>
		CorrectionDataFormat_CMRXVRS = 14
	}
}
