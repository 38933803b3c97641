namespace GARTEBEX.DataStore.Entity.Setting
{
    /// <summary>
    /// Marks a setting kept once for the whole system.
    /// </summary>
    public interface ISystemDependentSetting
    {
    }
}
