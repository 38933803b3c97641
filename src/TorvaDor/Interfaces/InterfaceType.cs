namespace TorvaDor.Interfaces
{
    /// <summary>
    /// The common interface types as the feature families see them: InterfaceTypeTotalStation and
    /// the other families derive from this class, and the common features are reached through it
    /// too (<c>TorvaDor.Interfaces.InterfaceType.Tilt</c>).
    /// </summary>
    public class InterfaceType : TorvaDor.InterfaceType
    {
        /// <summary>
        /// Initializes a new instance of the InterfaceType class.
        /// </summary>
        /// <param name="name">The name of the feature.</param>
        protected InterfaceType(string name)
            : base(name)
        {
        }
    }
}
