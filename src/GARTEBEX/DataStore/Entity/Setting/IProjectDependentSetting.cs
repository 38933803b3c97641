namespace GARTEBEX.DataStore.Entity.Setting
{
    /// <summary>
    /// Marks a setting kept for each project.
    /// </summary>
    public interface IProjectDependentSetting
    {
    }
}
