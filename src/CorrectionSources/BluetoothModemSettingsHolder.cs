/*
 * Exposes a native link-parameter proxy as managed Bluetooth modem settings. The public
 * constructor creates a loader bound to the proxy and passes its device-loading method to the
 * base, so the base can list devices through the native layer. Each overridden setter writes its
 * value to the native modem settings first, sending an empty string for null. It then stores the
 * original value, null included, in the base.
 */
namespace CorrectionSources {
    using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss.Rtk;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    internal class BluetoothModemSettingsHolder : LinkParameterBluetoothModemSettings, IProxyObjectHolder<ILinkParameterProxy> {
        private ILinkParameterProxy proxyObject;

        public BluetoothModemSettingsHolder(ILinkParameterProxy proxyObject)
            : this(new BluetoothDeviceLoader { linkParameterProxy = proxyObject }) {
            this.ProxyObject = proxyObject;
            this.UpdateFromProxy();
        }

        private BluetoothModemSettingsHolder(BluetoothDeviceLoader loader)
            : base(loader.LoadBluetoothDevices) {
        }
        /// <summary>
        /// The native settings object is fetched from the proxy on every access, so it depends on
        /// ProxyObject having been set by the public constructor.
        /// </summary>
        private ILinkParameterBluetoothModemSettingsProxy ModemSettings { get { return ILinkParameterProxy.getLinkParameterBluetoothModemSettings(this.ProxyObject); } }

        public ILinkParameterProxy ProxyObject {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }
        public void UpdateFromProxy() {
        }

        /// <summary>
        /// The Bluetooth address reaches the native layer here; the PIN arguments are applied to
        /// both the native and managed settings.
        /// </summary>
        public void UpdateBluetoothSettings(string blueToothAddress, string bluetoothPIN, string modemPIN)
        {
            this.ModemSettings.setBluetoothAddress((blueToothAddress == null) ? string.Empty : blueToothAddress);
            // These assignments go through the overridden setters, so a null PIN reaches the
            // native layer as an empty string but stays null in the base.
            this.BluetoothPin = bluetoothPIN;
            this.ModemPin = modemPIN;
        }

        public override string BluetoothAddress 
        {
            set 
            {
                this.ModemSettings.setBluetoothAddress((value == null) ? string.Empty : value);
                base.BluetoothAddress = value;
            }
        }

        public override string BluetoothPin
        {
            set
            {
                this.ModemSettings.setBluetoothPin((value == null) ? string.Empty : value);
                base.BluetoothPin = value;
            }
        }

        public override string ModemPin
        {
            set
            {
                this.ModemSettings.setModemPin((value == null) ? string.Empty : value);
                base.ModemPin = value;
            }
        }

        private sealed class BluetoothDeviceLoader {
            public ILinkParameterProxy linkParameterProxy;

            /// <summary>
            /// Copies each native entry's address and name into a managed BluetoothDevice, in the
            /// order the native list enumerates them; an empty native list yields an empty
            /// container.
            /// </summary>
            internal BluetoothDeviceListContainer LoadBluetoothDevices() {
                BluetoothDeviceVector deviceVector = ILinkParameterProxy.getLinkParameterBluetoothModemSettings(this.linkParameterProxy).loadBluetoothDevices().getList();
                List<IBluetoothDevice> devices = new List<IBluetoothDevice>();
                foreach (BluetoothDeviceProxy deviceProxy in deviceVector) {
                    devices.Add(new BluetoothDevice(deviceProxy.getAddress(), deviceProxy.getName()));
                }
                return new BluetoothDeviceListContainer(devices);
            }
        }
    }
}
