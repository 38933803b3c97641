namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum PositioningParameterTypeProxy
    {
        PositioningParameterType_Rate,
        PositioningParameterType_MotionState
    }
}
