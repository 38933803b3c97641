namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// Kind of display element; every kind is one shared instance.
    /// </summary>
    public class DisplayElementType
    {
        public static readonly DisplayElementType<IDisplayElementText> Text = new DisplayElementType<IDisplayElementText>("Text");
        public static readonly DisplayElementType<IDisplayElementBitmap> Bitmap = new DisplayElementType<IDisplayElementBitmap>("Bitmap");

        /// <summary>
        /// Initializes a new instance of the DisplayElementType class.
        /// </summary>
        /// <param name="name">The name of the element kind.</param>
        protected DisplayElementType(string name)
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
