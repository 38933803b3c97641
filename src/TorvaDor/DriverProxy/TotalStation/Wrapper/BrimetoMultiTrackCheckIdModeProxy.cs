namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the MultiTrack id check modes.
	/// TMTCIM_Active - Prims are active.
	/// TMTCIM_SemiActive - MultiTrack prisms are semi active.
	/// </summary>
	public enum BrimetoMultiTrackCheckIdModeProxy
	{
		/// <summary>
		/// Values must match the native MultiTrack codes.
		/// </summary>
		TMTCIM_Active = 0,
		TMTCIM_SemiActive = 1
	}
}
