using System;

using GARTEBEX.InstrumentControl;
using GARTEBEX.DataStore.Computation.Correction;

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
            ConnectionResult nRes = ConnectionResult.FailedNotSupported;
            // As in ConnectBluetoothTs, an existing control is reported as Success.
            if (control != null)
            {
                App.DebugWriteLine("INFORMATION: ConnectBlutoothRadio( is connected )");
                return ConnectionResult.Success;
            }
            try
            {
                control = InstrumentManagement.CreateInstrumentControl(InstrumentType.Theodolite);
                // The radio is opened through its Bluetooth device; maker and mode have no
                // counterpart among the connection parameters.
                IConnectionParameter parameter = BluetoothConnectionParameter.CreateFromHardwareAddress(bluetoothAddr);
                nRes = control.OpenConnection(ConnectionType.BluetoothRadio, parameter, 0);
                if (nRes != ConnectionResult.Success)
                {
                    App.DebugWriteLine($"ERROR: ConnectBlutoothRadio( control.OpenConnection => {nRes} )");
                    throw new Exception();
                }

                App.DebugWriteLine($"INFORMATION: control.InstrumentType({control.InstrumentType})");
                App.DebugWriteLine("INFORMATION: control.Model(" + control.Model + ")");
                App.DebugWriteLine("INFORMATION: control.SerialNumber(" + control.SerialNumber + ")");

                WeatherCorrection.RefractiveIndex = control.RefractiveIndex;
                WeatherCorrection.CarrierWaveLength = control.CarrierWaveLength;
                WeatherCorrection.Humidity = 60;

                InitController();
                _connectionType = ConnectionType.BluetoothRadio;
            }
            catch (Exception e)
            {
                App.DebugWriteLine($"ERROR: ConnectBlutoothRadio( Exception, nRes ) = ex[{e.Message}],nRes[{nRes}]");
                FinalController();
                control?.Dispose();
                control = null;

                _connectionType = ConnectionType.None;
            }

            if (control != null)
            {
                control.RegisterEvent((state) =>
                {
                    if (state == ConnectionState.Disconnected)
                    {
                        _linkDownFlag = true;
                    }
                    else if (state == ConnectionState.Reconnected)
                    {
                        if (_linkDownFlag)
                        {
                            MainApp.SendMessage("@_ERR0990");
                            _linkDownFlag = false;
                        }
                    }
                });
            }
            return nRes;
        }
    }
}
