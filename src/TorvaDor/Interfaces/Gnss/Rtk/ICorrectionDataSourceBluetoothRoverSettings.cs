using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A rover that receives corrections over Bluetooth.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothRoverSettings : ICorrectionDataSourceBluetoothSettings
    {
        BluetoothDeviceListContainer LoadBluetoothDevices();
        IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback, object state);
        IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback);
        BluetoothDeviceListContainer EndLoadBluetoothDevices(IAsyncResult asyncResult);
        void ReconnectBluetoothDevice();
        IAsyncResult BeginReconnectBluetoothDevice(AsyncCallback callback, object state);
        IAsyncResult BeginReconnectBluetoothDevice(AsyncCallback callback);
        void EndReconnectBluetoothDevice(IAsyncResult asyncResult);
        string BluetoothAddress { get; set; }
        short BaseStationIndex { get; set; }
    }
}
