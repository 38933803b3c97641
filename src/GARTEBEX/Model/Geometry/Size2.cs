using GARTEBEX.Model.Raw;

namespace GARTEBEX.Model.Geometry
{
    /// <summary>
    /// Width and height held as Distance values, for example an image or display size in pixels.
    /// default(Size2) is zero by zero.
    /// </summary>
    public struct Size2
    {
        public Distance Width { get; }

        public Distance Height { get; }

        /// <summary>Both Width and Height are set.</summary>
        public bool Has2D => !Distance.IsNaN(Width) && !Distance.IsNaN(Height);

        public Size2(double width, double height)
        {
            Width = (Distance)width;
            Height = (Distance)height;
        }
    }
}
