namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>Defines the observation types for GNSSObservations.
	/// </para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration type. This affects only parameters, not fields. This enumeration is used by the SSIGNSSObservation interface. For simplicity reasons this enumeration type is not part of the public articles.
	/// </para>
	/// </summary>
	public enum GNSSObservationTypeProxy
	{
		/// <summary>
		/// Coordinate (lat,lon,alt,hgt,quality,24 hours Seconds to ms).
		/// </summary>
		OT_Coordinate = 0,
		/// <summary>
		/// Solution type and differential age (Standard, RTK, SBAS...).
		/// </summary>
		OT_SolutionType = 1,
		/// <summary>
		/// RMS (Ellipse and LatLonHgt).
		/// </summary>
		OT_RMS = 2,
		/// <summary>
		/// Precision (Max2dRMS, Max3dRMS, PCode, LCode, Signal/Noise A).
		/// </summary>
		OT_Precision = 3,
		/// <summary>
		/// Number of satellites.
		/// </summary>
		OT_Satellites = 4,
		/// <summary>
		/// DOP (HDOP, VDOP).
		/// </summary>
		OT_DilutionOfPrecision = 5,
		/// <summary>
		/// Epoch (ms).
		/// </summary>
		OT_Epoch = 6,
		/// <summary>
		/// Absolute Time[ms since start of operation].
		/// </summary>
		OT_GPSTime = 7,
		/// <summary>
		/// Correction age[ms since last differentialcorrection].
		/// </summary>
		OT_CorrectionAge = 8,
		/// <summary>
		/// Status of the RTK solution; see RTKProgressStatus (27) for progress of the coordinate
		/// calculation.
		/// </summary>
		OT_RTKStatus = 9,
		/// <summary>
		/// Defines the system of the coordinates.
		/// </summary>
		OT_ReferenceSystem = 10,
		/// <summary>
		/// Contains the PDOP, HDOP and VDOP.
		/// </summary>
		OT_ExtendedDilutionOfPrecision = 11,
		/// <summary>
		/// Contains the tilt of the device the receiver is integrated in.
		/// </summary>
		OT_GNSSTilt = 12,
		/// <summary>
		/// Coordinate reduced to the ground point, as opposed to the antenna coordinate in
		/// Coordinate (0).
		/// </summary>
		OT_GroundCoordinate = 13,
		/// <summary>
		/// Precision belonging to GroundCoordinate, the ground-point counterpart of Precision (3).
		/// </summary>
		OT_GroundPrecision = 14,
		/// <summary>
		/// Represents the RMS values for the pitch and roll of the antenna.
		/// </summary>
		OT_TiltPrecision = 15,
		OT_MagneticDisturbance = 16,
		/// <summary>
		/// Velocity of the receiver; RTX velocity is reported separately as RTXVelocity (22).
		/// </summary>
		OT_Velocity = 17,
		/// <summary>
		/// Variance-covariance data of the position solution.
		/// </summary>
		OT_VCV = 18,
		OT_RatioAtInitialization = 19,
		OT_PositionSigma = 20,
		OT_RTXPositionType = 21,
		OT_RTXVelocity = 22,
		/// <summary>
		/// Geoid undulation at the current position.
		/// </summary>
		OT_GeoidUndulation = 23,
		/// <summary>
		/// Reported with the IMUAlignmentStatusProxy values.
		/// </summary>
		OT_IMUAlignmentStatus = 24,
		/// <summary>
		/// Contains the antenna direction and motion/direction source (compass, GNSS).
		/// </summary>
		OT_MotionState = 25,
		/// <summary>
		/// Correction data receiver source was changed.
		/// </summary>
		OT_ReferenceSource = 26,
		/// <summary>
		/// Progress status of RTK coordinate calculation.
		/// </summary>
		OT_RTKProgressStatus = 27
	}
}
