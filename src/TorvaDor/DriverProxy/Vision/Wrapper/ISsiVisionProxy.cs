/*
 * Wraps a native vision interface object and forwards camera listing, camera lookup and
 * frame-decoder creation to VisionNativeMethods. Each call rethrows any pending native exception.
 * Ownership differs by result: the camera list and new decoders are owned by the returned wrapper,
 * while cameras and the object returned by getSsiVision are only borrowed. The wrapper keeps its
 * own pointer and passes an upcast pointer to its base class, and Dispose releases this level
 * before calling base.Dispose.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
	public class ISsiVisionProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		private HandleRef swigCPtr;

		/// <summary>
		/// The base class receives the pointer converted to its own type, while this class keeps
		/// the original pointer for vision-specific calls.
		/// </summary>
		public ISsiVisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ISsiVisionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// The cast to object before the null test avoids any overloaded equality operator.
		/// </summary>
		public static HandleRef getCPtr(ISsiVisionProxy obj) {
			return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ISsiVisionProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					// swigCMemOwn is inherited, so clearing it here means it is already false by
					// the time base.Dispose runs.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_ISsiVisionProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equal = false;
			// Equality compares native addresses, so two separate wrappers around the same native
			// object are equal.
			if (obj is ISsiVisionProxy)
				equal = (((ISsiVisionProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
			return equal;
		}

		public override int GetHashCode() {
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual CameraInformationVector listAvailableCameras() {
			CameraInformationVector ret = new CameraInformationVector(VisionNativeMethods.CSharp_ISsiVisionProxy_listAvailableCameras(swigCPtr), true);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual bool hasCamera(CameraInformationProxy cameraInformation) {
			// The camera identifier is passed to native code as its integer value.
			bool ret = VisionNativeMethods.CSharp_ISsiVisionProxy_hasCamera(swigCPtr, (int)cameraInformation);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual ICameraProxy getCamera(CameraInformationProxy cameraId) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ISsiVisionProxy_getCamera(swigCPtr, (int)cameraId);
			// The camera is wrapped without ownership, so disposing this proxy never deletes the
			// native camera; a zero pointer gives null.
			ICameraProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual IFrameDecoderProxy CreateFrameDecoder(FrameDecoderTypeProxy type) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ISsiVisionProxy_CreateFrameDecoder(swigCPtr, (int)type);
			// Unlike getCamera, the decoder wrapper owns the native decoder and deletes it when
			// disposed or finalized.
			IFrameDecoderProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameDecoderProxy(cPtr, true);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public static ISsiVisionProxy getSsiVision(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ISsiVisionProxy_getSsiVision(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			// The result is wrapped without ownership, and a zero pointer from native code is
			// returned as null.
			ISsiVisionProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiVisionProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}
	}
}
