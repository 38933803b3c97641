using System;
using GARTEBEX.Model.Geometry;
using TorvaDor.Interfaces.Vision.Property;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    /// <summary>
    /// The telescope pose relative to the instrument at a capture.
    /// </summary>
    [Serializable]
    internal sealed class BrimetoTelescopeToInstrument : ITelescopeToInstrument
    {
        public BrimetoTelescopeToInstrument(IImagePropertyExtrinsicTelescopeRelativeToInstrument property)
        {
            Position = new Point3(property.PositionX, property.PositionY, property.PositionZ);
            Rotation = new Point3(property.RotationX, property.RotationY, property.RotationZ);
        }

        public Point3 Position { get; }
        public Point3 Rotation { get; }
    }
}
