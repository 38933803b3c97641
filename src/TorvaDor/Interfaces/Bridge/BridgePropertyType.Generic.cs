namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// A bridge property kind that also names the property interface handed out for it.
    /// </summary>
    public class BridgePropertyType<TBridgeProperty> : BridgePropertyType where TBridgeProperty : IBridgeProperty
    {
        /// <summary>
        /// Initializes a new instance of the BridgePropertyType class.
        /// </summary>
        /// <param name="name">The name of the property kind.</param>
        public BridgePropertyType(string name)
            : base(name)
        {
        }
    }
}
