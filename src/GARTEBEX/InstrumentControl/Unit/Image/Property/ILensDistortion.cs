/*
 * Lens distortion coefficients: an angular magnification, symmetric terms numbered 2, 4, 6 and 8,
 * and asymmetric column and row terms.
 */
namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    public interface ILensDistortion
    {
        double AngularMagnification { get; }
        double Symmetric2 { get; }
        double Symmetric4 { get; }
        double Symmetric6 { get; }
        double Symmetric8 { get; }
        double AsymmetricCol { get; }
        double AsymmetricRow { get; }
    }
}
