using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A modem reached over Bluetooth.
    /// </summary>
    public interface ILinkParameterBluetoothModemSettings : ILinkParameter
    {
        BluetoothDeviceListContainer LoadBluetoothDevices();
        IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback, object state);
        IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback);
        BluetoothDeviceListContainer EndLoadBluetoothDevices(IAsyncResult asyncResult);
        string BluetoothAddress { get; set; }
        string BluetoothPin { get; set; }
        string ModemPin { get; set; }
    }
}
