/*
 * Exposes two read-only strings: IsvName and ApplicationId.
 */
namespace TorvaDor.DriverManagement
{
    public interface IIsvDetails
    {
        string IsvName { get; }
        string ApplicationId { get; }
    }
}
