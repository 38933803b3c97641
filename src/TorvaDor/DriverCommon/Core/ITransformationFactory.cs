/*
 * Factory contract that reports whether the ITRF and geoid libraries are available, creates their
 * transformers, validates geoid file paths, and converts a geographic position to XYZ.
 */
namespace TorvaDor.DriverCommon.Core
{
    public interface ITransformationFactory
    {
        bool CheckITRFLib();
        IITRFTransformer CreateITRFTransformer();
        bool CheckGeoidNativeLib();
        IGeoidTransformer CreateGeoidTransformer();
        void ValidateGeoidFileExists(string value);
        void ValidateGeoidFileExtension(string value);
        void GeoToXyz(in double srcL, in double srcG, in double srcH, out double xCurrent, out double yCurrent, out double zCurrent);
    }
}
