/*
 * Tracks whether idle angles are streaming and forwards angle updates to subscribers only while
 * streaming. Start and stop change the base streaming state inside a BeginOperation/ExitBusyState
 * bracket. RaiseIdleAnglesChanged is the entry for new horizontal and vertical angles, while
 * GetIdleAngles reads the device's last result on demand.
 */
using System;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;

namespace Messages;

internal class IdleAnglesAdapter : SynchronizedSsiIdleAnglesBase
{
	private readonly VisionDriver driver;

	public IdleAnglesAdapter(VisionDriver driver)
	{
		this.driver = driver;
	}

	protected override void StartStreamingIdleAnglesSynchronized()
	{
		this.driver.BeginOperation("StartStreamingIdleAngles");
		try
		{
			// Only a Stopped stream starts, passing through RampingUp to Streaming; calling again
			// while already streaming does nothing.
			if (base.CurrentStreamingState == StreamingState.Stopped)
			{
				base.CurrentStreamingState = StreamingState.RampingUp;
				base.CurrentStreamingState = StreamingState.Streaming;
			}
		}
		catch (Exception ex)
		{
			// On failure the state returns to Stopped, so a later start can retry.
			base.CurrentStreamingState = StreamingState.Stopped;
			this.driver.LogAndThrowException(Logger.GetMethodName("StartStreamingIdleAnglesSynchronized"), new SensorException("Failed to start idle angles.", ex), "", "");
		}
		finally
		{
			this.driver.ExitBusyState();
		}
	}

	protected override void StopStreamingIdleAnglesSynchronized()
	{
		this.driver.BeginOperation("StopStreamingIdleAngles");
		try
		{
			// Mirrors start: only a Streaming stream stops, and a failure restores Streaming.
			if (base.CurrentStreamingState == StreamingState.Streaming)
			{
				base.CurrentStreamingState = StreamingState.RampingDown;
				base.CurrentStreamingState = StreamingState.Stopped;
			}
		}
		catch (Exception ex)
		{
			base.CurrentStreamingState = StreamingState.Streaming;
			this.driver.LogAndThrowException(Logger.GetMethodName("StopStreamingIdleAnglesSynchronized"), new SensorException("Failed to stop idle angles.", ex), "", "");
		}
		finally
		{
			this.driver.ExitBusyState();
		}
	}

	protected override SphericalAngles GetIdleAnglesSynchronized()
	{
		this.driver.BeginOperation("GetIdleAngles");
		try
		{
			SessionRecord4 record = this.driver.Device.GetLastResult();
			// Start and End fill the two angle components in the same order that
			// RaiseIdleAnglesChanged uses for horizontal and vertical.
			return new SphericalAngles(record.Start, record.End);
		}
		catch (Exception ex)
		{
			this.driver.LogAndThrowException(Logger.GetMethodName("GetIdleAnglesSynchronized"), new SensorException("Failed to get idle angles.", ex), "", "");
		}
		finally
		{
			this.driver.ExitBusyState();
		}
		return default(SphericalAngles);
	}

	internal void RaiseIdleAnglesChanged(double horizontal, double vertical)
	{
		// Updates that arrive while the stream is stopped or ramping are dropped, not queued.
		if (base.CurrentStreamingState == StreamingState.Streaming)
		{
			this.OnIdleAnglesChanged(this, new IdleAnglesEventArgs(new SphericalAngles(horizontal, vertical)));
		}
	}
}
