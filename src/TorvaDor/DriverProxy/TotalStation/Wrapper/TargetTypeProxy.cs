namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of target used for a measurement.
	/// TT_DirectReflex - There is no target used to make a measurement.
	/// TT_DirectReflexHighPowerLaser - Same as TT_DirectReflex, but with the laser in high-power mode.
	/// TT_DirectReflexAdvanced - Same as TT_DirectReflex, but with a compensation between rapid Prism swap and reflectorless measurement.
	/// TT_Prism - A prism is used for a distance measurement.
	/// TT_PrismId - Same as TT_Prism, but with target device identification.
	/// TT_PrismAdvanced - Same as TT_Prism, but with advanced EDM timing (Prism swapping).
	/// TT_Brimeto360 - Get the closest prism and avoid measurement outlier to make sure best result.
	/// TT_Brimeto360Passive - Special prisms having no onboard device and for short range optimization.
	/// TT_BrimetoMultiTrack - Two to 9 prisms, for use with map and point list.
	/// TT_BrimetoMultiTrackPassive - Two to 9 prisms, passive for short range optimization, for use with map and point list.
	/// TT_BrimetoMultiTrackMachineControl - Two to 9 prisms, for use with Tilt and Auto-Grade System.
	/// TT_PrismFinelock - An RL Prism for Machine Control with a special bean shape to support a long distance search.
	/// TT_PrismFinelockLongRange - An RL Prism for Machine Control with enhanced long range measurement capabilities.
	/// TT_PrismLongRange - Same as TT_Prism, but the search/vertical drive combination targets a narrower beam to reach the onboard prism in long ranges.
	/// TT_GreenHighPowerLaser - Same as TT_DirectReflexHighPowerLaser, but with the Green Laser.
	/// TT_BrimetoActiveTrack360 - This target type indicates, that the S instrument is in a mode where it performs measurements against a non-GeoTargetMode GeoAxios prism.
	/// TT_ReflectiveFoilSticker - A 60 mm x 60 mm sticker with reflective foil in the middle.
	/// TT_CateyeSticker - A 60 mm x 60 mm sticker with a cateye.
	/// TT_Prism360Degree - Special prisms having no onboard device and for short range optimized prism support.
	/// TT_Cateye360Degree - Special cateyes having no onboard device and short range optimized prism support. High precise cateye support for site setup or massive site designs.
	/// TT_LaserPointerAdvanced - Same as TT_DirectReflex, but using the Millennium Laser for Machine Control - Light path.
	/// TT_InstrumentTarget - Target for external reflectorless. Same as TT_DirectReflex, but with the different laserpointer settings.
	/// TT_ImitationTarget - Not used for measurement but for simulation. Not supported by the default Instrument Driver. For internal use only.
	/// TT_BrimetoMultiTrackMachineControlSwitchToTarget - MTMC, but the target is switched to the last used available prism and vice versa, depends on connect and MTMC detection.
	/// </summary>
	public enum TargetTypeProxy
	{
		/// <summary>
		/// The numeric codes must match the native driver exactly; new values are only appended at
		/// the end, so existing members must not be reordered or renumbered.
		/// </summary>
		TT_DirectReflex = 0,
		TT_DirectReflexHighPowerLaser = 1,
		TT_DirectReflexAdvanced = 2,
		TT_Prism = 3,
		TT_PrismId = 4,
		TT_PrismAdvanced = 5,
		TT_Brimeto360 = 6,
		TT_Brimeto360Passive = 7,
		TT_BrimetoMultiTrack = 8,
		TT_BrimetoMultiTrackPassive = 9,
		TT_BrimetoMultiTrackMachineControl = 10,
		TT_PrismFinelock = 11,
		TT_PrismFinelockLongRange = 12,
		TT_PrismLongRange = 13,
		TT_GreenHighPowerLaser = 14,
		TT_BrimetoActiveTrack360 = 15,
		TT_ReflectiveFoilSticker = 16,
		TT_CateyeSticker = 17,
		TT_Prism360Degree = 18,
		TT_Cateye360Degree = 19,
		TT_LaserPointerAdvanced = 20,
		TT_InstrumentTarget = 21,
		/// <summary>
		/// ImitationTarget is only for simulation and is not meant for measurement.
		/// </summary>
		TT_ImitationTarget = 22,
		TT_BrimetoMultiTrackMachineControlSwitchToTarget = 23
	}
}
