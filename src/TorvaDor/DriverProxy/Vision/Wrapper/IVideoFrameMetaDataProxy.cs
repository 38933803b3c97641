/*
 * Wraps native per-frame video metadata as a subtype of the imaging property proxy. Each getter
 * makes one native call for a uint value and rethrows any exception the native side left pending
 * before returning. The instance keeps its own pointer and passes an upcast pointer to the base,
 * and Dispose deletes the native object at this level only when the inherited ownership flag is
 * set.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
	public class IVideoFrameMetaDataProxy : IImagingPropertyProxy {
		private HandleRef swigCPtr;

		/// <summary>
		/// The constructor is public, so callers decide ownership through cMemoryOwn; with true,
		/// this proxy deletes the native metadata.
		/// </summary>
		public IVideoFrameMetaDataProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null proxy gives a zero handle rather than an exception.
		/// </summary>
		public static HandleRef getCPtr(IVideoFrameMetaDataProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~IVideoFrameMetaDataProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					// The flag is cleared before deletion, so a repeated Dispose or the finalizer
					// does not delete twice, and base.Dispose sees it as already false.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_IVideoFrameMetaDataProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equal = false;
			if (obj is IVideoFrameMetaDataProxy)
				equal = (((IVideoFrameMetaDataProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
			return equal;
		}

		public override int GetHashCode() {
			// The address is truncated to int, so wrappers that are equal always share a hash
			// code.
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual uint getTimestamp() {
			// The value is returned exactly as native code produced it.
			uint ret = VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_getTimestamp(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual uint getFlags() {
			uint ret = VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_getFlags(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual uint getReversed0() {
			uint ret = VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_getReversed0(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual uint getReversed1() {
			uint ret = VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_getReversed1(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual uint getReversed2() {
			uint ret = VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_getReversed2(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public virtual uint getReversed3() {
			uint ret = VisionNativeMethods.CSharp_IVideoFrameMetaDataProxy_getReversed3(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}
	}
}
