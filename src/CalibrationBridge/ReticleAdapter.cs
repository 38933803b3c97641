/*
 * Reads and sets the reticle brightness of a connected total station through an SSI reticle proxy
 * fetched in the constructor. Both methods hold a private lock for their whole body, so brightness
 * calls made through one adapter never reach the proxy at the same time.
 */
using System;

namespace CalibrationBridge 
{
	internal class ReticleAdapter : TorvaDor.DriverCommon.Interfaces.TotalStation.SsiReticleBase
	{
		public override void SetReticleBrightness(int level)
		{
			object lockObject = this.syncRoot;
			bool lockTaken = false;
			try
			{
				// Enter with lockTaken lets the finally block release the lock only when it was
				// really acquired, the same pattern a lock statement uses.
				global::System.Threading.Monitor.Enter(lockObject, ref lockTaken);
				// The range 0 to 100 inclusive is checked before the connection. For example, 101
				// throws ArgumentOutOfRangeException even while disconnected, while 100 passes on
				// to the connection check.
				if (0 > level)
				{
					throw new ArgumentOutOfRangeException("level", "Level must not be negative.");
				}
				else if (100 < level)
				{
					throw new ArgumentOutOfRangeException("level", "Level must not be greater than 100.");
				}
				else if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				{
					throw new TorvaDor.NotConnectedException();
				}
				this.reticleProxy.setReticleBrightness(level);
			}
			finally
			{
				if (lockTaken)
					global::System.Threading.Monitor.Exit(lockObject);
			}
		}
		
		public override int GetReticleBrightness()
		{
			object lockObject = this.syncRoot;
			bool lockTaken = false;
			try
			{
				global::System.Threading.Monitor.Enter(lockObject, ref lockTaken);
				if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				{
					throw new TorvaDor.NotConnectedException();
				}
				return this.reticleProxy.getReticleBrightness();
			}
			finally
			{
				if (lockTaken)
					global::System.Threading.Monitor.Exit(lockObject);
			}
		}

		public ReticleAdapter(ProxyTotalStation sensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new TorvaDor.NotConnectedException();
			}
			this.reticleProxy = TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiReticleProxy.getSsiReticle(interfaceProxy);
		}

		private readonly TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiReticleProxy reticleProxy;
		private readonly ProxyTotalStation sensor;
		/// <summary>
		/// The one lock object shared by SetReticleBrightness and GetReticleBrightness.
		/// </summary>
		private readonly object syncRoot = new object();
	}
}
