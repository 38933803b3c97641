/*
 * Wraps a vision driver's device and exposes its cameras as one vision interface. The constructor
 * asks the device which cameras it supports and builds a driver object for each one found, leaving
 * the others null. Lookups go through GetCamera, which checks the device again each time. Frames,
 * errors, panorama updates and shutdown are routed to the camera objects, each member choosing its
 * own subset of them. H.264 decoding is done by one shared decoder behind a lock, and is refused
 * on Windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using TorvaDor;
using TorvaDor.Driver.SXSeries;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;

namespace Messages
{
	internal class VisionInterface : ISsiVision
	{
		private readonly PanoramaCameraDriver _IntrinsicsView;

		private readonly ExcentricalSecondaryCamera _TelephotoCamera;

		private readonly ExcentricalCamera _ModelFeaturePointCamera;

		private readonly VirtualCamera _WideCamera;

		private readonly DownwardCamera _ModelFeaturePointCamera2;

		private readonly VirtualCamera2 _MutliCameraSelector;

		private readonly VisionDriver _MainInterface;

		private H264Decoder fDecoder = new H264Decoder();

		public VisionInterface(VisionDriver mainInterface)
		{
			_MainInterface = mainInterface;

			// The list is a lazy iterator, so it is copied to an array once here; the six Contains
			// checks then do not query the device six times.
			var cameras = ListAvailableCameras();
			var cameraList = (cameras as CameraInformation[]) ?? cameras.ToArray();
			_IntrinsicsView = (cameraList.Contains(CameraInformation.INTRINSICS_VIEW) ? new PanoramaCameraDriver(_MainInterface, CameraInformation.INTRINSICS_VIEW) : null);
			_TelephotoCamera = (cameraList.Contains(CameraInformation.TELEPHOTO) ? new ExcentricalSecondaryCamera(_MainInterface, CameraInformation.TELEPHOTO) : null);
			_ModelFeaturePointCamera = (cameraList.Contains(CameraInformation.MODEL_FEATURE_POINT) ? new ExcentricalCamera(_MainInterface, CameraInformation.MODEL_FEATURE_POINT) : null);
			// The wide camera is built after the intrinsics view because it receives
			// _IntrinsicsView, which would still be null if this order were swapped.
			_WideCamera = (cameraList.Contains(CameraInformation.WIDE)) ? new VirtualCamera(_MainInterface, CameraInformation.WIDE, _IntrinsicsView) : null;
			_ModelFeaturePointCamera2 = (cameraList.Contains(CameraInformation.MODEL_FEATURE_POINT_2) ? new DownwardCamera(_MainInterface, CameraInformation.MODEL_FEATURE_POINT_2) : null);
			_MutliCameraSelector = (cameraList.Contains(CameraInformation.MULTI_CAMERA_SELECTION) ? new VirtualCamera2(_MainInterface, CameraInformation.MULTI_CAMERA_SELECTION) : null);
		}

		/// <summary>
		/// Each enumeration asks the device again. Cameras come in a fixed order, with the
		/// multi-camera selection last. That entry depends on HasCameraFeatures rather than on
		/// SupportsCameraInfo.
		/// </summary>
		public IEnumerable<CameraInformation> ListAvailableCameras()
		{
			if (_MainInterface.Device.SupportsCameraInfo(CameraInformation.WIDE))
			{
				yield return CameraInformation.WIDE;
			}

			if (_MainInterface.Device.SupportsCameraInfo(CameraInformation.TELEPHOTO))
			{
				yield return CameraInformation.TELEPHOTO;
			}

			if (_MainInterface.Device.SupportsCameraInfo(CameraInformation.MODEL_FEATURE_POINT))
			{
				yield return CameraInformation.MODEL_FEATURE_POINT;
			}

			if (_MainInterface.Device.SupportsCameraInfo(CameraInformation.INTRINSICS_VIEW))
			{
				yield return CameraInformation.INTRINSICS_VIEW;
			}

			if (_MainInterface.Device.SupportsCameraInfo(CameraInformation.MODEL_FEATURE_POINT_2))
			{
				yield return CameraInformation.MODEL_FEATURE_POINT_2;
			}
			if (_MainInterface.Device.HasCameraFeatures())
			{
				yield return CameraInformation.MULTI_CAMERA_SELECTION;
			}
		}

		public bool HasCamera(CameraInformation camera)
		{
			// Re-enumerates the device on every call, so the answer reflects the device now rather
			// than at construction.
			return ListAvailableCameras().Any((CameraInformation available) => available == camera);
		}

		/// <summary>
		/// Throws ArgumentException for a camera the device does not report. It can still return
		/// null when the device reports a camera whose field was left null at construction, so
		/// callers test the result.
		/// </summary>
		public ICamera GetCamera(CameraInformation camera)
		{
			if (!HasCamera(camera))
			{
				throw new ArgumentException("Unknown camera.");
			}

			return camera switch
			{
				CameraInformation.WIDE => _WideCamera,
				CameraInformation.TELEPHOTO => _TelephotoCamera,
				CameraInformation.MODEL_FEATURE_POINT => _ModelFeaturePointCamera,
				CameraInformation.MODEL_FEATURE_POINT_2 => _ModelFeaturePointCamera2,
				CameraInformation.INTRINSICS_VIEW => _IntrinsicsView,
				CameraInformation.MULTI_CAMERA_SELECTION => _MutliCameraSelector,
				_ => throw new ArgumentException("Unknown camera."),
			};
		}

		internal void ProcessFrame(CameraInformation camera, byte[] message, DocumentRecord imageHeader, WhiteBalanceType whiteBalanceType)
		{
			// The result is cast to VideoCameraBase, and an InvalidCastException follows if a
			// camera object is not one.
			ICamera iCamera = GetCamera(camera);
			if (iCamera != null)
			{
				((VideoCameraBase)iCamera).ProcessFrame(message, imageHeader, whiteBalanceType);
			}
		}

		/// <summary>
		/// Passes the exception to the wide, telephoto, first model-feature-point and intrinsics
		/// cameras when they exist. The second model-feature-point camera and the multi-camera
		/// selector are not called.
		/// </summary>
		internal void NotifyError(SsiException exc)
		{
			if (_WideCamera != null)
			{
				_WideCamera.HandleError(exc);
			}

			if (_TelephotoCamera != null)
			{
				_TelephotoCamera.HandleError(exc);
			}

			if (_ModelFeaturePointCamera != null)
			{
				_ModelFeaturePointCamera.HandleError(exc);
			}

			_IntrinsicsView?.HandleError(exc);
		}

		/// <summary>
		/// Forwards the update to the same four cameras as NotifyError, wide first and intrinsics
		/// view last.
		/// </summary>
		internal void ApplySettings(PanoramaUpdateMessage update)
		{
			if (_WideCamera != null)
			{
				_WideCamera.ForwardFrame(update);
			}

			if (_TelephotoCamera != null)
			{
				_TelephotoCamera.ForwardFrame(update);
			}

			if (_ModelFeaturePointCamera != null)
			{
				_ModelFeaturePointCamera.ForwardFrame(update);
			}

			if (_IntrinsicsView != null)
			{
				_IntrinsicsView.ForwardFrame(update);
			}
		}

		/// <summary>
		/// Every present camera of the four is given the same stream in turn. Whatever a call
		/// leaves at the stream's position is what the next camera sees.
		/// </summary>
		internal void WriteFrame(PanoramaUpdateMessage update, Stream image)
		{
			if (_WideCamera != null)
			{
				_WideCamera.SavePanoramaFrame(update, image);
			}

			if (_TelephotoCamera != null)
			{
				_TelephotoCamera.SavePanoramaFrame(update, image);
			}

			if (_ModelFeaturePointCamera != null)
			{
				_ModelFeaturePointCamera.SavePanoramaFrame(update, image);
			}

			if (_IntrinsicsView != null)
			{
				_IntrinsicsView.SavePanoramaFrame(update, image);
			}
		}

		internal void SetPanoramaState(CameraInformation camera, PanoramaState state)
		{
			// Does nothing if the camera is null or lacks the panoramic feature. The feature
			// object must be a PanoramaCapture or the cast throws.
			if (GetCamera(camera) is { } iCamera)
			{
				if (((VideoCameraBase)iCamera).HasFeature(CameraFeatureType.Panoramic))
				{
					((PanoramaCapture)iCamera.GetFeature<ICameraFeaturePanorama>(CameraFeatureType.Panoramic)).SetState(state);
				}
			}
		}

		public InterfaceType InterfaceType => InterfaceTypeVision.Vision;

		internal void ResetCamera(CameraInformation camera)
		{
			ICamera iCamera = GetCamera(camera);
			if (iCamera != null)
			{
				((VideoCameraBase)iCamera).RefreshCalibration();
			}
		}

		/// <summary>
		/// Stops video on all six cameras that were created at construction.
		/// </summary>
		public void Shutdown()
		{
			if (_WideCamera != null)
			{
				_WideCamera.StopVideo();
			}

			if (_TelephotoCamera != null)
			{
				_TelephotoCamera.StopVideo();
			}

			if (_ModelFeaturePointCamera != null)
			{
				_ModelFeaturePointCamera.StopVideo();
			}

			if (_IntrinsicsView != null)
			{
				_IntrinsicsView.StopVideo();
			}

			if (_ModelFeaturePointCamera2 != null)
			{
				_ModelFeaturePointCamera2.StopVideo();
			}

			if (_MutliCameraSelector != null)
			{
				_MutliCameraSelector.StopVideo();
			}
		}

		/// <summary>
		/// Opening resets focus only on the intrinsics view, if present.
		/// </summary>
		public void Open()
		{
			if (_IntrinsicsView != null)
			{
				_IntrinsicsView.ResetFocus();
			}
		}

		public void CreateH264Decoder()
		{
			// The platform check comes before the lock, so Windows callers get
			// OperationNotSupportedException without touching the decoder.
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				throw new OperationNotSupportedException("H264 Decoder is not supported");
			}

			H264Decoder h264Decoder = fDecoder;
			// Locking the single shared decoder keeps creation and decoding from running at the
			// same time on different threads.
			lock (h264Decoder)
			{
				fDecoder.CreateDecoder();
			}
		}

		public Stream DecodeH264Frame(byte[] imageData, int width, int height)
		{
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				throw new OperationNotSupportedException("DecodeH264Frame is not supported");
			}

			H264Decoder h264Decoder = fDecoder;
			lock (h264Decoder)
			{
				return fDecoder.Decode(imageData);
			}
		}

		/// <summary>
		/// Decodes just as the overload without frameNumber does, and sets frameNumber to 0 first.
		/// </summary>
		public Stream DecodeH264Frame(byte[] imageData, int width, int height, out int frameNumber)
		{
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				throw new OperationNotSupportedException("DecodeH264Frame is not supported");
			}

			frameNumber = 0;
			H264Decoder h264Decoder = fDecoder;
			lock (h264Decoder)
			{
				return fDecoder.Decode(imageData);
			}
		}
	}
}
