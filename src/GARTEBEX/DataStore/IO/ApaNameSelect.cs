/*
 * Picks number, name, or a fallback when the name is empty or invalid.
 */
namespace GARTEBEX.DataStore.IO
{
    public enum ApaNameSelect
    {
        Number, Name, NumberIfNameEmpty, AutoNumberIfInvalid
    }
}
