namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// A display element kind that also names the element interface created for it.
    /// </summary>
    public class DisplayElementType<TDisplayElement> : DisplayElementType where TDisplayElement : IDisplayElement
    {
        /// <summary>
        /// Initializes a new instance of the DisplayElementType class.
        /// </summary>
        /// <param name="name">The name of the element kind.</param>
        public DisplayElementType(string name)
            : base(name)
        {
        }
    }
}
