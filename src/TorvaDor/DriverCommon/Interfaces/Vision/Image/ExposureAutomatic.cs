/*
 * Marks an exposure setting as automatic; it carries no values of its own.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
    using TorvaDor.Interfaces.Vision.Image;

    public class ExposureAutomatic : IExposureAutomatic
    {
        public ExposureType ExposureType => ExposureType.Automatic;
    }
}
