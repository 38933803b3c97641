namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A 360 degree cateye target.
    /// </summary>
    public interface ICateye360DegreeTarget : IPrismAdvancedTarget
    {
    }
}
