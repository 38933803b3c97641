/*
 * Selects whether points are identified by number or by name.
 */
namespace GARTEBEX.DataStore.Entity.Setting
{
    public enum InputMode
    {
        Number, Name
    }
}
