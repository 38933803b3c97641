/*
 * Wraps a native digital zoom step imaging property and reads its step as an int.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImagePropertyDigitalZoomStepProxy : IImagingPropertyProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the upcast pointer, and swigCPtr keeps the zoom-step pointer for
        /// getZoomStep.
        /// </summary>
        public IImagePropertyDigitalZoomStepProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyDigitalZoomStepProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImagePropertyDigitalZoomStepProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImagePropertyDigitalZoomStepProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Deletes the zoom-step object only when owned, clearing the inherited flag first. A
        /// second call finds a zero handle and skips the delete.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImagePropertyDigitalZoomStepProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImagePropertyDigitalZoomStepProxy)
        equal = ((IImagePropertyDigitalZoomStepProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual int getZoomStep() {
      // The step comes straight from native code as an int with no managed range check. A native
      // error recorded during the call is thrown instead.
      int ret = VisionNativeMethods.CSharp_IImagePropertyDigitalZoomStepProxy_getZoomStep(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
