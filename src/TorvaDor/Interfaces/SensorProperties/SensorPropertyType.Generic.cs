namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// A property kind that also names the property interface handed out for it.
    /// </summary>
    public class SensorPropertyType<TSensorProperty> : SensorPropertyType where TSensorProperty : ISensorProperty
    {
        /// <summary>
        /// Initializes a new instance of the SensorPropertyType class.
        /// </summary>
        /// <param name="name">The name of the property kind.</param>
        public SensorPropertyType(string name)
            : base(name)
        {
        }
    }
}
