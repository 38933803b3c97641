/*
 * Wraps a native exposure imaging property and exposes its exposure object through a further
 * proxy.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImagePropertyExposureProxy : IImagingPropertyProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the upcast pointer, and swigCPtr keeps the exposure-property pointer
        /// for getExposure.
        /// </summary>
        public IImagePropertyExposureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExposureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImagePropertyExposureProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImagePropertyExposureProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Deletes only when owned, clearing the inherited flag first so base.Dispose sees no
        /// ownership. Repeated calls find a zero handle.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImagePropertyExposureProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    public override bool Equals(object obj) {
      bool equal = false;
      // Equal only to another exposure-property proxy that wraps the same native address.
      if (obj is IImagePropertyExposureProxy)
        equal = ((IImagePropertyExposureProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual IExposureProxy getExposure() {
      // The exposure proxy is created with ownership false, so disposing it does not free the
      // native exposure. A zero pointer yields null. The check for a pending native exception
      // comes after the wrapper is built.
      IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyExposureProxy_getExposure(swigCPtr);
      IExposureProxy ret = (cPtr == IntPtr.Zero) ? null : new IExposureProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
