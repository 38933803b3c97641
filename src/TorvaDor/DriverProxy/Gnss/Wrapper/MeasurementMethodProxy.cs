namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum MeasurementMethodProxy
    {
        MeasurementMethod_AntennaPhaseCenter,
        MeasurementMethod_0,
        MeasurementMethod_1,
        MeasurementMethod_2,
        MeasurementMethod_3,
        MeasurementMethod_4,
        MeasurementMethod_5,
        MeasurementMethod_6,
        MeasurementMethod_7,
        MeasurementMethod_8,
        MeasurementMethod_9
    }
}
