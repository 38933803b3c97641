/*
 * Wraps a native aperture imaging property and reads its focal number, on top of the general
 * imaging property proxy.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImagePropertyApertureProxy : IImagingPropertyProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the upcast pointer, and this class keeps the aperture pointer for
        /// getFocalNumber.
        /// </summary>
        public IImagePropertyApertureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyApertureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImagePropertyApertureProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImagePropertyApertureProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Clears the inherited ownership flag before the native delete and before base.Dispose, so
        /// this path deletes the aperture object at most once.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImagePropertyApertureProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    /// <summary>
    /// Compares aperture-level native addresses. An object of any other type, including another
    /// property proxy type, never compares equal here.
    /// </summary>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImagePropertyApertureProxy)
        equal = ((IImagePropertyApertureProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual double getFocalNumber() {
      // One native read per call with nothing cached. A recorded native error is rethrown instead
      // of returning the value.
      double ret = VisionNativeMethods.CSharp_IImagePropertyApertureProxy_getFocalNumber(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
