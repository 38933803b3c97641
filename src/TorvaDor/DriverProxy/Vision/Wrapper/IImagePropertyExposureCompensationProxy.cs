/*
 * Wraps a native exposure compensation imaging property and reads its exposure value as a double.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImagePropertyExposureCompensationProxy : IImagingPropertyProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the upcast pointer, and swigCPtr keeps the exposure-compensation
        /// pointer for getExposureValue.
        /// </summary>
        public IImagePropertyExposureCompensationProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImagePropertyExposureCompensationProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImagePropertyExposureCompensationProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Deletes only when owned, clearing the inherited flag first so base.Dispose sees no
        /// ownership. A zero handle on a repeated call skips the delete.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImagePropertyExposureCompensationProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    public override bool Equals(object obj) {
      bool equal = false;
      // Equal only to another exposure-compensation proxy that wraps the same native address.
      if (obj is IImagePropertyExposureCompensationProxy)
        equal = ((IImagePropertyExposureCompensationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual double getExposureValue() {
      // Read fresh from native code on each call. A pending native exception replaces the return
      // value with a throw.
      double ret = VisionNativeMethods.CSharp_IImagePropertyExposureCompensationProxy_getExposureValue(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
