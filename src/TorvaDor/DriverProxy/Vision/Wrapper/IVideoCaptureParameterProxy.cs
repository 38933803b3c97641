/*
 * Wraps a native video capture parameter object as a subtype of the general capture parameter
 * proxy. It keeps its own pointer and hands the base an upcast pointer. Dispose deletes through
 * this type before the base runs its own Dispose.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
	public class IVideoCaptureParameterProxy : ICaptureParameterProxy {
		private HandleRef swigCPtr;

		/// <summary>
		/// cMemoryOwn goes to the base, which holds the swigCMemOwn flag that Dispose checks here.
		/// </summary>
		internal IVideoCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IVideoCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetCPtr(IVideoCaptureParameterProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~IVideoCaptureParameterProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					// Clearing the shared flag first stops a later Dispose from deleting the
					// native object again.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_IVideoCaptureParameterProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equal = false;
			if (obj is IVideoCaptureParameterProxy)
				equal = (((IVideoCaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
			return equal;
		}

		public override int GetHashCode() {
			return (int)swigCPtr.Handle.ToInt64();
		}
	}
}
