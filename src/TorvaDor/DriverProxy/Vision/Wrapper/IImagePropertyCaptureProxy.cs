/*
 * Wraps a native image-property capture as a capture proxy, with identity based on its native
 * address and no operations of its own.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImagePropertyCaptureProxy : ICaptureProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer. No finalizer is declared here, so finalization is left
        /// to the base type.
        /// </summary>
        public IImagePropertyCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyCaptureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImagePropertyCaptureProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// The native object cannot be deleted from managed code. For an owning wrapper, Dispose
        /// clears the flag and throws MethodAccessException, leaving the handle set and skipping
        /// base.Dispose. A second call then sees the flag cleared, zeroes the handle and disposes
        /// the base. A non-owning wrapper takes that path on the first call.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                throw new global::System.MethodAccessException("C++ destructor does not have public access");
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImagePropertyCaptureProxy)
        equal = ((IImagePropertyCaptureProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }
  }
}
