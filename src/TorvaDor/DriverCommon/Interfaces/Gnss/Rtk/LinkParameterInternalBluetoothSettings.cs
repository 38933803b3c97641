/*
 * Marks a correction link over the receiver's internal Bluetooth; it carries no settings beyond
 * its link type, InternalBluetooth.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterInternalBluetoothSettings : ILinkParameterInternalBluetoothSettings
    {
        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.InternalBluetooth;
        }

        public LinkParameterInternalBluetoothSettings()
        {
        }
    }
}
