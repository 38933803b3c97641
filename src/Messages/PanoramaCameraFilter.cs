using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Panorama;

namespace Messages
{
	/// <summary>
	/// Picks out the panoramic cameras and the panoramas that are running.
	/// </summary>
	internal sealed class PanoramaCameraFilter
	{
		public static readonly PanoramaCameraFilter Instance = new PanoramaCameraFilter();

		public bool IsPanoramic(ICamera camera)
		{
			return camera.HasFeature(CameraFeatureType.Panoramic);
		}

		public ICameraFeaturePanorama GetPanoramaFeature(ICamera camera)
		{
			return camera.GetFeature(CameraFeatureType.Panoramic);
		}

		public bool IsPanoramaReady(ICameraFeaturePanorama panorama)
		{
			return panorama.State == PanoramaState.Running;
		}
	}
}
