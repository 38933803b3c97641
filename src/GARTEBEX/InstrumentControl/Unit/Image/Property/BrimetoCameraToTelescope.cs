using System;
using GARTEBEX.Model.Geometry;
using TorvaDor.Interfaces.Vision.Property;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    /// <summary>
    /// The camera pose relative to the telescope at a capture.
    /// </summary>
    [Serializable]
    internal sealed class BrimetoCameraToTelescope : ICameraToTelescope
    {
        public BrimetoCameraToTelescope(IImagePropertyExtrinsicCameraRelativeToTelescope property)
        {
            Position = new Point3(property.CameraPositionX, property.CameraPositionY, property.CameraPositionZ);
            Rotation = new Point3(property.CameraRotationX, property.CameraRotationY, property.CameraRotationZ);
        }

        public Point3 Position { get; }
        public Point3 Rotation { get; }
    }
}
