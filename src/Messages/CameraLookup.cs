using TorvaDor.Interfaces.Vision.Camera;

namespace Messages
{
	/// <summary>
	/// Looks cameras up through the vision interface that ApplyRunningTasks found.
	/// </summary>
	internal class CameraLookup
	{
		public VisionInterface cameraProvider;

		public ICamera GetCamera(CameraInformation info)
		{
			return cameraProvider.GetCamera(info);
		}

		/// <summary>
		/// True for a camera that is panoramic.
		/// </summary>
		public bool HasPanorama(CameraInformation info)
		{
			return PanoramaCameraFilter.Instance.IsPanoramic(GetCamera(info));
		}
	}
}
