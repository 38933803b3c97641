/*
 * Mirrors an NTRIP correction source held by a driver proxy as a local settings object, covering
 * server address, port, credentials, mount point and data format. Each overridden setter updates
 * the base value and then forwards it to the proxy. The data format goes to the proxy's advanced
 * object, and the other settings go to its NTRIP settings. Two listener containers connect the
 * connection status and mount point request events to proxy-side callbacks.
 */
using System;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.DriverCommon;

namespace CorrectionSources
{
    internal class NtripCorrectionDataSource : CorrectionDataSourceNTRIPSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        private readonly ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, NtripStatusBridge> connectionStatusListeners;

        private readonly ListenerBridgeContainer<MountPointRequestedEventArgs, MountPointRequestBridge> mountPointRequestListeners;

        private ICorrectionDataSourceProxy proxy;

        /// <summary>
        /// Unlike the GSM source, the listener containers are built before UpdateFromProxy runs.
        /// The mount point container calls this class's own methods, which look up NtripSettings on
        /// each call. The connection status container is bound to the settings object returned at
        /// construction.
        /// </summary>
        public NtripCorrectionDataSource(ProxySensor proxySensor, ICorrectionDataSourceProxy proxyObject)
            : base(CorrectionDataFormatTable.ListCorrectionDataFormats(proxyObject.getCorrectionDataSourceAdvanced()))
        {
            ProxyObject = proxyObject;
            this.mountPointRequestListeners = new ListenerBridgeContainer<MountPointRequestedEventArgs, MountPointRequestBridge>(proxySensor, AddMountPointRequestCallback, RemoveMountPointRequestCallback);
            this.connectionStatusListeners = new ListenerBridgeContainer<NtripConnectionStatusChangedEventArgs, NtripStatusBridge>(proxySensor, NtripSettings.addConnectionStateListener, NtripSettings.removeConnectionStateListener);
            UpdateFromProxy();
        }

        public override event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            add
            {
                this.connectionStatusListeners.Add(value);
            }
            remove
            {
                this.connectionStatusListeners.Remove(value);
            }
        }

        public override event EventHandler<MountPointRequestedEventArgs> MountPointRequested
        {
            add
            {
                this.mountPointRequestListeners.Add(value);
            }
            remove
            {
                this.mountPointRequestListeners.Remove(value);
            }
        }

        /// <summary>
        /// The format is written through the advanced object instead of the NTRIP settings, after
        /// mapping it to the proxy enum.
        /// </summary>
        public override CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;
                ProxyObject.getCorrectionDataSourceAdvanced().setDataFormat(MappingTable<CorrectionDataFormatTable, CorrectionDataFormat, CorrectionDataFormatProxy>.Map.MapKeyToValue(value));
            }
        }

        public override string MountPoint
        {
            get
            {
                return base.MountPoint;
            }
            set
            {
                base.MountPoint = value;
                // A null mount point is kept as null in the base and sent to the proxy as
                // string.Empty, and the other string setters do the same.
                NtripSettings.setMountPoint(value ?? string.Empty);
            }
        }

        public override string Password
        {
            get
            {
                return base.Password;
            }
            set
            {
                base.Password = value;
                NtripSettings.setPassword(value ?? string.Empty);
            }
        }

        public override string ServerAddress
        {
            get
            {
                return base.ServerAddress;
            }
            set
            {
                base.ServerAddress = value;
                NtripSettings.setServerAddress(value ?? string.Empty);
            }
        }

        /// <summary>
        /// The port is forwarded unchanged, with no range check here.
        /// </summary>
        public override int ServerPort
        {
            get
            {
                return base.ServerPort;
            }
            set
            {
                base.ServerPort = value;
                NtripSettings.setServerPort(value);
            }
        }

        public override string User
        {
            get
            {
                return base.User;
            }
            set
            {
                base.User = value;
                NtripSettings.setUser(value ?? string.Empty);
            }
        }

        /// <summary>
        /// Fetched from the proxy on every access, so each call may reach the driver.
        /// </summary>
        private ICorrectionDataSourceNTRIPSettingsProxy NtripSettings
        {
            get
            {
                return ProxyObject.getCorrectionDataSourceNTRIPSettings();
            }
        }

        public ICorrectionDataSourceProxy ProxyObject
        {
            get
            {
                return proxy;
            }

            private set
            {
                proxy = value;
            }
        }

        /// <summary>
        /// Assigns the base properties directly, so none of the overridden setters write these
        /// values back to the proxy while they are being loaded.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DataFormat = MappingTable<CorrectionDataFormatTable, TorvaDor.Interfaces.Gnss.Rtk.CorrectionDataFormat, CorrectionDataFormatProxy>.Map.MapValueToKey(ProxyObject.getCorrectionDataSourceAdvanced().getDataFormat());
            base.MountPoint = NtripSettings.getMountPoint();
            base.Password = NtripSettings.getPassword();
            base.ServerAddress = NtripSettings.getServerAddress();
            base.ServerPort = NtripSettings.getServerPort();
            base.User = NtripSettings.getUser();
        }

        /// <summary>
        /// The settings proxy holds a single mount point request callback, so adding a bridge sets
        /// that callback.
        /// </summary>
        private void AddMountPointRequestCallback(MountPointRequestBridge callback)
        {
            NtripSettings.setMountPointRequestCallback(callback);
        }

        /// <summary>
        /// Clears whatever callback is set on the settings proxy, and the passed bridge is not
        /// consulted.
        /// </summary>
        private void RemoveMountPointRequestCallback(MountPointRequestBridge callback)
        {
            NtripSettings.removeMountPointRequestCallback();
        }
    }
}
