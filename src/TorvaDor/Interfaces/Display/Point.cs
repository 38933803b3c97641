namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// A point on the display, in pixels.
    /// </summary>
    public struct Point
    {
        /// <summary>
        /// Initializes a new instance of the Point struct.
        /// </summary>
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; private set; }

        public int Y { get; private set; }
    }
}
