/*
 * Exposes a connected total station's face selection through SsiFaceBase by forwarding each call
 * to an SSI face proxy that is fetched once from the interface proxy at construction. Face values
 * cross the boundary through a two-entry table that pairs each InstrumentFace with its proxy enum
 * value, and proxy results are mapped back to InstrumentFace. Every public member first requires
 * the sensor to be Connected and throws NotConnectedException otherwise.
 */
using System.Collections.Generic;
using System.Threading;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation;

namespace CalibrationBridge
{
	internal class FaceAdapter : SsiFaceBase
	{
		/// <summary>
		/// Pairs Face1 and Face2 with their proxy counterparts; only the pairs registered in Fill
		/// can be translated by this table.
		/// </summary>
		private class InstrumentFaceMappingTable : MappingTable<InstrumentFaceMappingTable, InstrumentFace, InstrumentFaceProxy>
		{
			protected override void Fill()
			{
				base.Add(InstrumentFace.Face1, InstrumentFaceProxy.IF_Face1);
				base.Add(InstrumentFace.Face2, InstrumentFaceProxy.IF_Face2);
			}
		}

		private readonly ProxyTotalStation sensor;

		private readonly ISsiFaceProxy faceProxy;

		private readonly object syncRoot = new object();

		/// <summary>
		/// Throws before the proxy is requested when the sensor is not connected, so no adapter
		/// exists for a disconnected sensor.
		/// </summary>
		public FaceAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			this.faceProxy = ISsiFaceProxy.getSsiFace(interfaceProxy);
		}

		/// <summary>
		/// Because this is an iterator, the connection check and the proxy call run only when
		/// enumeration starts, not when the method is called, so a sensor that disconnects in
		/// between throws at that point.
		/// </summary>
		public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
		{
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			foreach (InstrumentFaceProxy current in this.faceProxy.listSupportedInstrumentFaces())
			{
				yield return MappingTable<InstrumentFaceMappingTable, InstrumentFace, InstrumentFaceProxy>.Map.MapValueToKey(current);
			}
		}

		/// <summary>
		/// Holds syncRoot across the check and the proxy read so that concurrent GetFace calls
		/// reach the proxy one at a time; lockTaken lets Exit run only if Enter actually acquired
		/// the lock.
		/// </summary>
		public override InstrumentFace GetFace()
		{
			object obj = this.syncRoot;
			bool lockTaken = false;
			InstrumentFace result;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
				{
					throw new global::TorvaDor.NotConnectedException();
				}
				result = MappingTable<InstrumentFaceMappingTable, InstrumentFace, InstrumentFaceProxy>.Map.MapValueToKey(this.faceProxy.getFace());
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
			return result;
		}

		public override void ChangeFace()
		{
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			this.faceProxy.changeFace();
		}
	}
}
