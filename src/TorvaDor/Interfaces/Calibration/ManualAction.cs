namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// What the user does in a manual step.
    /// </summary>
    public enum ManualAction
    {
        AimToTarget,
        AdjustFocus,
        AdjustFocusHorizontal,
        AutoFocusPrepare,
        ChangePosition,
        MeasureLoop,
        Rotate,
        Rotate3D,
        ManualInterventionRequired
    }
}
