using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Names a Bluetooth device by the serial (COM) port it is bound to.
    /// </summary>
    public class BluetoothParameterComPort : IBluetoothParameterComPort
    {
        public virtual int Port
        {
            get;
            set;
        }

        public BluetoothParameterType Type => BluetoothParameterType.kComPort;
    }
}
