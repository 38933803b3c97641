namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// A kind of service information that also names the interface handed out for it.
    /// </summary>
    public class ServiceInfoType<TServiceInfo> : ServiceInfoType where TServiceInfo : IServiceInfo
    {
        /// <summary>
        /// Initializes a new instance of the ServiceInfoType class.
        /// </summary>
        /// <param name="name">The display name of the kind.</param>
        public ServiceInfoType(string name)
            : base(name)
        {
        }
    }
}
