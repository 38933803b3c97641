namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum LinkParameterTypeProxy
    {
        LinkParameterType_InternalRadio,
        LinkParameterType_ExternalRadio,
        LinkParameterType_InternalModem,
        LinkParameterType_InternalInternet,
        LinkParameterType_InternalBluetooth,
        LinkParameterType_BluetoothModem,
        LinkParameterType_ControllerModem,
        LinkParameterType_ControllerInternet,
        LinkParameterType_ExternalCorrectionData,
        LinkParameterType_Satellite,
        LinkParameterType_RTXSatellite
    }
}
