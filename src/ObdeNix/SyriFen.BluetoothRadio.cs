using GARTEBEX.InstrumentControl;

namespace ObdeNix
{
    public partial class SyriFen
    {
        /// <summary>
        /// Bluetooth無線機を経由して装置へ接続する
        /// </summary>
        /// <param name="bluetoothAddr">無線機のBluetoothアドレス</param>
        /// <param name="maker">無線機のメーカー</param>
        /// <param name="mode">接続モード</param>
        /// <returns></returns>
        private ConnectionResult ConnectBlutoothRadio(string bluetoothAddr, int maker, int mode)
        {
            App.DebugWriteLine($"INFORMATION: ConnectBlutoothRadio({bluetoothAddr},{maker},{mode})");
            // The radio is opened through its Bluetooth device; maker and mode have no
            // counterpart among the connection parameters.
            return ConnectBluetoothTs(bluetoothAddr, ConnectionType.BluetoothRadio);
        }
    }
}
