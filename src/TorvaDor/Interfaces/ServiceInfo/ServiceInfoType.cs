namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// Kind of service information; every kind is one shared instance.
    /// </summary>
    public class ServiceInfoType
    {
        public static readonly ServiceInfoType<INextServiceDateInfo> NextServiceDate = new ServiceInfoType<INextServiceDateInfo>("Next service date");
        public static readonly ServiceInfoType<IRuntimeInfo> Runtime = new ServiceInfoType<IRuntimeInfo>("Runtime");
        public static readonly ServiceInfoType<IRuntimeLeftInfo> RuntimeLeft = new ServiceInfoType<IRuntimeLeftInfo>("Runtime left");
        public static readonly ServiceInfoType<IServiceRequiredInfo> ServiceRequired = new ServiceInfoType<IServiceRequiredInfo>("Service required");

        /// <summary>
        /// Initializes a new instance of the ServiceInfoType class.
        /// </summary>
        /// <param name="name">The display name of the kind.</param>
        protected ServiceInfoType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
