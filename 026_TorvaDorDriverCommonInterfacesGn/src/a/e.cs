namespace a
{
    /// <summary>
    /// A boundary point of a plate: a is the longitude and b the latitude, in degrees.
    /// </summary>
    internal class e
    {
        public double a;
        public double b;
    }
}
