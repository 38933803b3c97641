/*
 * Presents a correction data source proxy as hub settings. Each getter reads the hub settings
 * object, which is fetched from the held proxy on every access, and each setter writes to it. Enum
 * values are converted on the way in and out through two-way mapping tables. Connection state
 * events go through a listener bridge container that is wired to the hub settings' add and remove
 * listener functions. The boolean overrides also store the value in the base class, but their
 * getters read only the proxy.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces;
using System;
using System.Collections.Generic;

namespace CorrectionSources
{
    internal class BrimetoHubCorrectionSource : CorrectionDataSourceBrimetoHubSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
	{
		private readonly ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, NtripStatusBridge> connectionStatusChangedImpl;
        private readonly ICorrectionDataSourceProxy proxyObject;

        public BrimetoHubCorrectionSource (ProxySensor proxySensor, ICorrectionDataSourceProxy proxyObject) : base (proxySensor.BrimetoId)
		{
			this.proxyObject = proxyObject;
			// HubSettings reads ProxyObject, so proxyObject must be assigned first. If these two
			// lines were swapped, the hub settings lookup would run on a null proxy.
			connectionStatusChangedImpl = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, NtripStatusBridge> (proxySensor, HubSettings.addConnectionStateListener, HubSettings.removeConnectionStateListener);
			// UpdateFromProxy has an empty body, so this call changes no state.
			UpdateFromProxy ();
		}

#region CorrectionDataSourceBrimetoHubSettings props
        /// <summary>
        /// There is no delegate field here; adding or removing a handler is passed on to the bridge
        /// container.
        /// </summary>
        public override event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged { add { connectionStatusChangedImpl.Add(value); } remove { connectionStatusChangedImpl.Remove(value); } }

        /// <summary>
        /// Pairs each of the four CorrectionUserType values with one proxy value. MapKeyToValue
        /// converts in one direction and MapValueToKey in the other.
        /// </summary>
        public class CorrectionUserTypeMap : MappingTable<CorrectionUserTypeMap, CorrectionUserType, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy>
        {
            protected override void Fill()
            {
                Add(CorrectionUserType.UNKNOWN, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_Unknown);
                Add(CorrectionUserType.INACTIVE, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_InActive);
                Add(CorrectionUserType.NTRIP, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_NTRIP);
                Add(CorrectionUserType.DIRECT_IP, ICorrectionDataSourceBrimetoHubSettingsProxy.LocalCorrectionTypeProxy.LocalCorrectionType_DirectIP);
            }
        }

        /// <summary>
        /// Setting NTRIP sends LocalCorrectionType_NTRIP to the proxy. Reading
        /// LocalCorrectionType_DirectIP from the proxy returns DIRECT_IP.
        /// </summary>
        public CorrectionUserType LocalCorrectionType { get { return CorrectionUserTypeMap.Map.MapValueToKey(HubSettings.getLocalCorrectionType()); } set { HubSettings.setLocalCorrectionType(CorrectionUserTypeMap.Map.MapKeyToValue(value)); } }
        /// <summary>
        /// The setter updates the base property first and then the proxy. The getter ignores the
        /// base copy, so a later change on the proxy side shows up here but not in the base value.
        /// </summary>
        public override bool UseLocalSettings { get { return HubSettings.getUseLocalSettings(); } set { base.UseLocalSettings = value; HubSettings.setUseLocalSettings(value); } }
        public override bool UseRTXFallBack { get { return HubSettings.getUseRTXFallBack(); } set { base.UseRTXFallBack = value; HubSettings.setUseRTXFallBack(value); } }
        public override bool UseSBAS { get { return HubSettings.getUseSBAS(); } set { base.UseSBAS = value; HubSettings.setUseSBAS(value); } }
        public override bool UseSurveyMonitor { get { return HubSettings.getUseSurveyMonitor(); } set { base.UseSurveyMonitor = value; HubSettings.setUseSurveyMonitor(value); } }
#endregion

#region ICorrectionDataSourceBrimetoHubSettings props
        /// <summary>
        /// Uses CorrectionDataFormatTable, which is not defined in this class, in the same two-way
        /// way as LocalCorrectionType.
        /// </summary>
        public CorrectionDataFormat LocalCorrectionDataFormat { get { return CorrectionDataFormatTable.Map.MapValueToKey(HubSettings.getLocalCorrectionDataFormat()); } set { HubSettings.setLocalCorrectionDataFormat(CorrectionDataFormatTable.Map.MapKeyToValue(value)); } }
        /// <summary>
        /// These string and int settings pass through unchanged, with no checks at this layer.
        /// </summary>
        public string LocalMountPoint { get { return HubSettings.getLocalMountPoint(); } set { HubSettings.setLocalMountPoint(value); } }
        public string LocalServerAddress { get { return HubSettings.getLocalServerAddress(); } set { HubSettings.setLocalServerAddress(value); } }
        public int LocalServerPort { get { return HubSettings.getLocalServerPort(); } set { HubSettings.setLocalServerPort(value); } }
        public string LocalUser { get { return HubSettings.getLocalUser(); } set { HubSettings.setLocalUser(value); } }
        public string LocalPassword { get { return HubSettings.getLocalPassword(); } set { HubSettings.setLocalPassword(value); } }
#endregion

        /// <summary>
        /// Not cached, so every property access above makes a fresh call on the proxy.
        /// </summary>
        private ICorrectionDataSourceBrimetoHubSettingsProxy HubSettings { get { return ProxyObject.getCorrectionDataSourceBrimetoHubSettings(); } }

#region IProxyObjectHolder<ICorrectionDataSourceProxy> implementation
        public ICorrectionDataSourceProxy ProxyObject { get { return proxyObject; } }
        /// <summary>
        /// There is nothing to refresh because every value is read live from the proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
        }
#endregion
    }
}
