/*
 * Holds an ISV name and application id, both fixed at construction, behind IIsvDetails; Developer
 * is one shared preset instance.
 */
namespace TorvaDor.DriverManagement
{
    public class IsvDetails : IIsvDetails
    {
        public static readonly IIsvDetails Developer = new IsvDetails("Brimeto Survey", "00000000-0000-0000-0000-000000000000");

        public IsvDetails(string isvName, string applicationId)
        {
            IsvName = isvName;
            ApplicationId = applicationId;
        }
        public string IsvName { get; private set; }

        public string ApplicationId { get; private set; }
    }
}
