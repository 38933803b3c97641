/*
 * Holds the settings for a Bluetooth modem correction link: a Bluetooth address, a Bluetooth PIN
 * and a modem PIN, all kept as plain strings, plus a way to list Bluetooth devices. The device
 * list comes from a delegate supplied by whoever creates the object, so this class only forwards
 * the call. The Begin/End pair wraps that same synchronous call through AsyncHelper.
 */
using TorvaDor.Interfaces.Gnss.Rtk;
using System;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterBluetoothModemSettings : ILinkParameterBluetoothModemSettings
    {
        /// <summary>
        /// Invoked on every LoadBluetoothDevices call, and nothing is cached, so each call asks the
        /// delegate again.
        /// </summary>
        private readonly Func<BluetoothDeviceListContainer> _loadBluetoothDevices;
        private string _bluetoothAddress;
        private string _bluetoothPin;
        private string _modemPin;

        public LinkParameterBluetoothModemSettings(Func<BluetoothDeviceListContainer> loadBluetoothDevicesDelegate)
        {
            this._loadBluetoothDevices = loadBluetoothDevicesDelegate;
        }

        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.BluetoothModem;
        }

        public BluetoothDeviceListContainer LoadBluetoothDevices() => _loadBluetoothDevices();

        /// <summary>
        /// Pass the IAsyncResult returned here to EndLoadBluetoothDevices to get the device list.
        /// </summary>
        public virtual IAsyncResult BeginLoadBluetoothDevices(
          AsyncCallback callback,
          object state)
        {
            return AsyncHelper.BeginMethod<BluetoothDeviceListContainer>(new Func<BluetoothDeviceListContainer>(LoadBluetoothDevices), callback, state);
        }

        public virtual IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback) => BeginLoadBluetoothDevices(callback, null);

        public virtual BluetoothDeviceListContainer EndLoadBluetoothDevices(
          IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<BluetoothDeviceListContainer>(asyncResult);
        }

        /// <summary>
        /// The address and both PINs are stored as given, with no format check, and stay null until
        /// set.
        /// </summary>
        public virtual string BluetoothAddress
        {
            get
            {
                return this._bluetoothAddress;
            }
            set => this._bluetoothAddress = value;
        }

        public virtual string BluetoothPin
        {
            get
            {
                return this._bluetoothPin;
            }
            set => this._bluetoothPin = value;
        }

        public virtual string ModemPin
        {
            get
            {
                return this._modemPin;
            }
            set => this._modemPin = value;
        }
    }
}
