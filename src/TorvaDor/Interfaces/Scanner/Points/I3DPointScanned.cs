using System.Diagnostics.CodeAnalysis;
using TorvaDor.Interfaces.Utilities.Color;
using TorvaDor.Interfaces.Utilities.Point;

namespace TorvaDor.Interfaces.Scanner.Points
{
    /// <summary>
    /// The type of Point in Scanner
    /// </summary>
    public enum PointFormatType
    {
        /// <summary>
        /// Point contains coordinates
        /// </summary>
        CartesianCoordinates,

        /// <summary>
        /// Point contains coordinates and luminance
        /// </summary>
        CartesianCoordinatesAndLuminance,

        /// <summary>
        /// Point contains coordinates, luminance and color
        /// </summary>
        CartesianCoordinatesLuminanceRGB,

        /// <summary>
        /// Point contains spherical coordinates
        /// </summary>
        Spherical,

        // Names of the other interface versions for the same formats.
        NONE = CartesianCoordinates,
        Cartesian = CartesianCoordinates,
        Ssi3D = CartesianCoordinates,
        Ssi3DLum = CartesianCoordinatesAndLuminance,
        XYZi = CartesianCoordinatesAndLuminance,
        Ssi3DLumRgb = CartesianCoordinatesLuminanceRGB
    }

    /// <summary>
    /// 3D Point
    /// </summary>
    public class Cartesian3DPointAndLuminance : Cartesian3DPoint, IOneByteLuminance
    {
        /// <summary>
        /// Initializes a new instance of the Cartesian3DPointAndLuminance class.
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <param name="z">Z coordinate</param>
        /// <param name="luminance">luminance of the point</param>
        public Cartesian3DPointAndLuminance(double x, double y, double z, byte luminance)
            : base(x, y, z)
        {
            // Luminance is a single byte, so values range from 0 to 255.
            this.Luminance = luminance;
        }

        /// <summary>
        /// Initializes a new instance of the Cartesian3DPointAndLuminance class.
        /// </summary>
        /// <param name="coordinates">Coordinates of the point</param>
        /// <param name="luminance">luminance of the point</param>
        public Cartesian3DPointAndLuminance(ICartesian3DPoint coordinates, byte luminance)
            : base(coordinates)
        {
            this.Luminance = luminance;
        }

        #region IOneByteLuminance implementation

        /// <summary>
        /// Luminance of the point
        /// </summary>
        public byte Luminance { get; private set; }

        #endregion
    }

    /// <summary>
    /// 3D Point
    /// </summary>
    public class Cartesian3DPointLuminanceRgb : Cartesian3DPointAndLuminance, IRGBColorModel
    {
        /// <summary>
        /// Initializes a new instance of the Cartesian3DPointLuminanceRgb class.
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <param name="z">Z coordinate</param>
        /// <param name="luminance">luminance of the point</param>
        /// <param name="red">red color of the point</param>
        /// <param name="green">green color of the point</param>
        /// <param name="blue">blue color of the point</param>
        public Cartesian3DPointLuminanceRgb(double x, double y, double z, byte luminance, byte red, byte green, byte blue)
            : base(x, y, z, luminance)
        {
            // The color channels stay settable after construction, unlike the coordinates and
            // luminance, which are fixed here.
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }

        /// <summary>
        /// Initializes a new instance of the Cartesian3DPointLuminanceRgb class.
        /// </summary>
        /// <param name="coordinates">Coordinates of the point</param>
        /// <param name="luminance">luminance of the point</param>
        /// <param name="color">color of the point</param>
        public Cartesian3DPointLuminanceRgb(ICartesian3DPoint coordinates, byte luminance, IRGBColorModel color)
            : base(coordinates, luminance)
        {
            // The color argument is not null-checked; its channels are copied once, so later
            // changes to it do not reach this point.
            this.Red = color.Red;
            this.Green = color.Green;
            this.Blue = color.Blue;
        }

        #region IRGBColorModel Members

        /// <summary>
        /// Gets or sets red color of the point.
        /// </summary>
        public byte Red { get; set; }

        /// <summary>
        /// Gets or sets green color of the point.
        /// </summary>
        public byte Green { get; set; }

        /// <summary>
        /// Gets or sets blue color of the point.
        /// </summary>
        public byte Blue { get; set; }

        #endregion
    }
}
