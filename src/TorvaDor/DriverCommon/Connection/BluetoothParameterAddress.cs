using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Names a Bluetooth device by its address.
    /// </summary>
    public class BluetoothParameterAddress : IBluetoothParameterAddress
    {
        public virtual string Address
        {
            get;
            set;
        }

        public BluetoothParameterType Type => BluetoothParameterType.kAddress;
    }
}
