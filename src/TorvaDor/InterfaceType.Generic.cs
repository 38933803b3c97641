namespace TorvaDor
{
    /// <summary>
    /// An interface type that also names the interface a sensor hands out for the feature, so
    /// <c>sensor.GetInterface(InterfaceType.Power)</c> returns an ISsiPower.
    /// </summary>
    /// <typeparam name="TSsiInterface">The feature interface.</typeparam>
    public class InterfaceType<TSsiInterface> : InterfaceType
    {
        /// <summary>
        /// Initializes a new instance of the InterfaceType class.
        /// </summary>
        /// <param name="name">The name of the feature.</param>
        public InterfaceType(string name)
            : base(name)
        {
        }
    }
}
