namespace Messages
{
	internal partial class CameraController
	{
		/// <summary>
		/// The last scan estimate of a scan status update, handed on to the controller once no
		/// points remain.
		/// </summary>
		internal class ScanEstimateUpdate
		{
			public CameraController owner;

			public TorvaDor.DriverCommon.Interfaces.Scanner.ScanEstimate estimate;

			public void Apply()
			{
				owner.MonitorScanProgress(estimate);
			}
		}
	}
}
