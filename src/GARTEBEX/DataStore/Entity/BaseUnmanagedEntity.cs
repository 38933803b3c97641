namespace GARTEBEX.DataStore.Entity
{
    /// <summary>
    /// An entity that the host application defines and stores through <see cref="DataAccessObject"/>.
    /// </summary>
    public abstract class BaseUnmanagedEntity : BaseEntity
    {
    }
}
