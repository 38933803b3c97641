/*
 * Presents an RTX over IP correction source on top of a correction data source proxy. The stream
 * choice and the list of supported streams come from the proxy's RTX over IP settings and are
 * translated through RtxDataStreamMap. Connection state events are bridged to the listener
 * functions of the proxy's TCP settings. ServerAddress and ServerPort are kept in local fields,
 * and the type is fixed at RTX_VIA_IP.
 */
using TorvaDor.DriverCommon;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces;
using System;
using System.Collections.Generic;

namespace CorrectionSources
{
    internal class RtxViaIpCorrectionSource : ICorrectionDataSourceRtxViaIpSettings, ICorrectionDataSourceTCPSettings, ICorrectionDataSource, IProxyObjectHolder<ICorrectionDataSourceProxy>
	{
		private readonly ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, NtripStatusBridge> connectionStatusChangedImpl;
        private string serverAddress;
        private int serverPort;
        private ICorrectionDataSourceProxy proxyObject;

        public RtxViaIpCorrectionSource (ProxySensor proxySensor, ICorrectionDataSourceProxy proxyObject)
		{
			// This is assigned first so that the proxy is stored before its TCP settings are read.
			ProxyObject = proxyObject;
            // The TCP settings object is fetched once here, and only its add and remove listener
            // functions are kept by the container.
            var tcpSettings = proxyObject.getCorrectionDataSourceTCPSettings ();
            connectionStatusChangedImpl = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, NtripStatusBridge> (proxySensor, tcpSettings.addConnectionStateListener, tcpSettings.removeConnectionStateListener);
            UpdateFromProxy();
		}

#region ICorrectionDataSourceRtxViaIpSettings props
        public event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged { add { connectionStatusChangedImpl.Add(value); } remove { connectionStatusChangedImpl.Remove(value); } }

        /// <summary>
        /// Only the local fields are read and written here. They stay null and 0 until they are
        /// set.
        /// </summary>
        public string ServerAddress { get { return serverAddress; } set { serverAddress = value; } }
        public int ServerPort { get { return serverPort; } set { serverPort = value; } }
        /// <summary>
        /// Because this is an iterator, the proxy is not queried until enumeration starts, and each
        /// new enumeration asks the proxy again.
        /// </summary>
        public IEnumerable<RTXDataStream> ListSupportedRTXDataStreams ()
		{
			{
                RTXDataStreamVector.RTXDataStreamVectorEnumerator enumerator = ProxyObject.getCorrectionDataSourceRTXViaIpSettings ().listSupportedRTXDataStreams ().GetEnumerator ();
                // The finally block runs when the loop ends and also when a caller's foreach stops
                // early, so the proxy enumerator is disposed in both cases.
                try
                {
                    while (enumerator.MoveNext())
                    {
                        RTXDataStreamProxy item = enumerator.Current;
                        // Each proxy value is converted to the public RTXDataStream enum before it
                        // is handed out.
                        yield return RtxDataStreamMap.Map.MapValueToKey(item);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }

                }
            }

        }

        /// <summary>
        /// Pairs each of the four RTXDataStream values one to one with its proxy counterpart, and
        /// is used in both directions.
        /// </summary>
        private class RtxDataStreamMap : MappingTable<RtxDataStreamMap, RTXDataStream, RTXDataStreamProxy>
        {
            protected override void Fill()
            {
                Add(RTXDataStream.RTXAUTO, RTXDataStreamProxy.RTXDataStream_RTXAUTO);
                Add(RTXDataStream.RTXIP, RTXDataStreamProxy.RTXDataStream_RTXIP);
                Add(RTXDataStream.RTXEU, RTXDataStreamProxy.RTXDataStream_RTXEU);
                Add(RTXDataStream.RTXNA, RTXDataStreamProxy.RTXDataStream_RTXNA);
            }
        }

        /// <summary>
        /// The settings object is fetched from the proxy on every get and set, and the value is
        /// mapped in each direction.
        /// </summary>
        public RTXDataStream Stream { get { return RtxDataStreamMap.Map.MapValueToKey(ProxyObject.getCorrectionDataSourceRTXViaIpSettings().getStream()); } set { ProxyObject.getCorrectionDataSourceRTXViaIpSettings().setStream(RtxDataStreamMap.Map.MapKeyToValue(value)); } }
#endregion

#region ICorrectionDataSource props
        public CorrectionDataSourceType Type { get { return CorrectionDataSourceType.RTX_VIA_IP; } }
#endregion

        public ICorrectionDataSourceProxy ProxyObject { get { return proxyObject; } private set { proxyObject = value; } }
        /// <summary>
        /// This is a virtual hook with an empty body, so calling it from the constructor does
        /// nothing here.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
        }
    }
}
