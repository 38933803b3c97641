namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Target aiming; InterfaceTypeTotalStation.TargetAiming hands it out as ISsiTargetAimingBeta.
    /// </summary>
    public interface ISsiTargetAiming : ISsiTargetAimingBeta
    {
    }
}
