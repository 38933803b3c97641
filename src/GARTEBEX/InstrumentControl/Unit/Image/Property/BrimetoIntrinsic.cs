using System;
using TorvaDor.Interfaces.Vision.Property;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    /// <summary>
    /// The camera intrinsic values of a capture.
    /// </summary>
    [Serializable]
    internal sealed class BrimetoIntrinsic : IIntrinsic
    {
        public BrimetoIntrinsic(IImagePropertyIntrinsic property)
        {
            DistanceInPixel = property.PrincipalDistanceInPixel;
            PointColumnInPixel = property.PrincipalPointColumnInPixel;
            PointRowInPixel = property.PrincipalPointRowInPixel;
        }

        public double DistanceInPixel { get; }
        public double PointColumnInPixel { get; }
        public double PointRowInPixel { get; }
    }
}
