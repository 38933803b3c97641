/*
 * Wraps a native camera-specs imaging property and hands out the camera property object it
 * carries, as a proxy from the contracts wrapper namespace.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImagePropertyCameraSpecsProxy : IImagingPropertyProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the upcast pointer, and swigCPtr keeps the camera-specs pointer passed
        /// to native calls from this class.
        /// </summary>
        public IImagePropertyCameraSpecsProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImagePropertyCameraSpecsProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImagePropertyCameraSpecsProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Deletes the camera-specs object only when owned, clearing the inherited flag first so
        /// the base Dispose that follows sees no ownership.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImagePropertyCameraSpecsProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImagePropertyCameraSpecsProxy)
        equal = ((IImagePropertyCameraSpecsProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      // Uses the low 32 bits of the native address, which is consistent with Equals comparing the
      // full address.
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// Static rather than instance, so a null argument reaches native code as a zero handle through
    /// getCPtr. The returned proxy is created with ownership false, so disposing it does not free
    /// the native object. A zero pointer gives null.
    /// </summary>
    public static Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy getContractProperty(IImagePropertyCameraSpecsProxy iObj) {
      IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyCameraSpecsProxy_getContractProperty(IImagePropertyCameraSpecsProxy.getCPtr(iObj));
      Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
