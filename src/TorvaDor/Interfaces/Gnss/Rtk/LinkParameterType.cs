namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Links over which correction data reaches the receiver.
    /// </summary>
    public enum LinkParameterType
    {
        InternalRadio,
        ExternalRadio,
        InternalModem,
        InternalInternet,
        InternalBluetooth,
        BluetoothModem,
        ControllerModem,
        ControllerInternet,
        ExternalCorrectionData,
        Satellite,
        RTXSatellite
    }
}
