// Stand-in for the spatial image provider of the maker's spatial imaging library (Brimeto.Sil),
// which can't be had here. The library is licensed separately and this machine holds no licence
// for it, so it reports itself unlicensed and creates no spatial image; the vision units then hand
// out basic image data only.
using System;
using Brimeto.Sil.Interfaces;
using TorvaDor.Interfaces.Vision.Property;

namespace Brimeto.Sil.SpatialImageProvider
{
    public static class SpatialImageFactory
    {
        private const string NotLicensed = "The spatial imaging library is not licensed.";

        public static bool IsLicensed()
        {
            return false;
        }

        public static ISpatialImage CreateSpatialImage(IImagePropertyIntrinsic intrinsic, IImagePropertyIntrinsicDistortion distortion,
            IImagePropertyIntrinsicImage image, IImagePropertyExtrinsicCameraRelativeToTelescope cameraToTelescope,
            IImagePropertyExtrinsicTelescopeRelativeToInstrument telescopeToInstrument, IImagePropertyCameraSpecs camera)
        {
            throw new InvalidOperationException(NotLicensed);
        }

        public static ISpatialImage CreateSpatialImage(IImagePropertyIntrinsic intrinsic, IImagePropertyIntrinsicDistortion distortion,
            IImagePropertyIntrinsicImage image, IImagePropertyExtrinsicCameraRelativeToTelescope cameraToTelescope,
            IImagePropertyExtrinsicTelescopeRelativeToInstrument telescopeToInstrument, IImagePropertyExtrinsicEdmRelativeToTelescope edmToTelescope,
            IImagePropertyCameraSpecs camera)
        {
            throw new InvalidOperationException(NotLicensed);
        }
    }
}
