namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// What the sensor does in an automatic step.
    /// </summary>
    public enum AutomaticAction
    {
        Initiate,
        SetParameters,
        ApplyParameters,
        ConnectToTarget,
        AimToTarget,
        Measure,
        MeasureAuto,
        MeasureAngleAndDistance,
        ChangeFace,
        TransitToFace2,
        TransitAndMeasureCompensator,
        CalibrateCollimationCompensator,
        CalibrateTilt,
        StartCollectingData,
        AutoFocusStart,
        AutoFocusStop,
        AutoFocusApplyResults,
        AutolockReset,
        ResetCalibration,
        ApplyResult,
        ApplyResults = ApplyResult
    }
}
