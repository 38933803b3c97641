using System;
using TorvaDor.Interfaces.Vision.Property;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    /// <summary>
    /// The lens distortion terms of a capture.
    /// </summary>
    [Serializable]
    internal sealed class BrimetoLensDistortion : ILensDistortion
    {
        public BrimetoLensDistortion(IImagePropertyIntrinsicDistortion property)
        {
            AngularMagnification = property.AngularMagnification;
            Symmetric2 = property.Symmetric2;
            Symmetric4 = property.Symmetric4;
            Symmetric6 = property.Symmetric6;
            Symmetric8 = property.Symmetric8;
            AsymmetricCol = property.AsymmetricCol;
            AsymmetricRow = property.AsymmetricRow;
        }

        public double AngularMagnification { get; }
        public double Symmetric2 { get; }
        public double Symmetric4 { get; }
        public double Symmetric6 { get; }
        public double Symmetric8 { get; }
        public double AsymmetricCol { get; }
        public double AsymmetricRow { get; }
    }
}
