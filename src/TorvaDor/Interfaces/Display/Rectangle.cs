namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// An area of the display, in pixels.
    /// </summary>
    public struct Rectangle
    {
        /// <summary>
        /// Initializes a new instance of the Rectangle struct.
        /// </summary>
        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; private set; }

        public int Y { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
