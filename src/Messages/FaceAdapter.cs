/*
 * Reports which face the instrument is on and lets callers switch faces; device errors are wrapped
 * in a SensorException.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace Messages;

internal class FaceAdapter : SsiFaceBase
{
	private readonly VisionDriver driver;

	public FaceAdapter(VisionDriver driver)
	{
		this.driver = driver;
	}

	public override InstrumentFace GetFace()
	{
		this.driver.EnsureConnected();
		try
		{
			if (this.driver.Device.IsOnFace1())
			{
				return InstrumentFace.Face1;
			}
			return InstrumentFace.Face2;
		}
		catch (Exception ex)
		{
			this.driver.LogAndThrowException(Logger.GetMethodName("GetFace"), new SensorException("Failed to get face.", ex), "", "");
		}
		// Reached only if LogAndThrowException returns instead of throwing, in which case Face1 is
		// the fallback.
		return InstrumentFace.Face1;
	}

	public override void ChangeFace()
	{
		this.driver.BeginOperation("ChangeFace");
		try
		{
			this.driver.Device.ChangeFace();
		}
		finally
		{
			// Runs even when ChangeFace fails, so the busy state entered by BeginOperation is
			// always released.
			this.driver.ExitBusyState();
		}
	}

	public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
	{
		yield return InstrumentFace.Face1;
		yield return InstrumentFace.Face2;
	}
}
