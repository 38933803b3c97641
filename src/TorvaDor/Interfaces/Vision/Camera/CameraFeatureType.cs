/*
 * Provides named keys for camera features, each typed by the ICameraFeature interface it selects.
 * The static fields on the non-generic base are instances of the generic subclass, so a caller can
 * hold any key as CameraFeatureType while the type argument records the feature interface. Equals
 * is not overridden, so keys compare by reference and only these five static instances exist
 * unless new ones are constructed through the public generic constructor.
 */
namespace TorvaDor.Interfaces.Vision.Camera
{
    public class CameraFeatureType
    {
        public static readonly CameraFeatureType<ICameraFeatureImage> Image = new CameraFeatureType<ICameraFeatureImage>("Image");
        public static readonly CameraFeatureType<ICameraFeaturePanorama> Panoramic = new CameraFeatureType<ICameraFeaturePanorama>("Panoramic");
        public static readonly CameraFeatureType<ICameraFeatureVideo> Video = new CameraFeatureType<ICameraFeatureVideo>("Video");
        public static readonly CameraFeatureType<ICameraFeatureFocus> Focus = new CameraFeatureType<ICameraFeatureFocus>("Focus");
        public static readonly CameraFeatureType<ICameraFeatureBasic> Basic = new CameraFeatureType<ICameraFeatureBasic>("Basic");
    }

    public class CameraFeatureType<TCameraFeature> : CameraFeatureType where TCameraFeature : ICameraFeature
    {
        /// <summary>
        /// Used only by ToString; the non-generic base has no name, so its ToString falls back to
        /// the type name.
        /// </summary>
        private readonly string _name;

        public CameraFeatureType(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Returns the display name, for example "Panoramic" for the Panoramic key.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}
