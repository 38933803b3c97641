/*
 * Base wrapper for native image format objects. It holds the native pointer and an ownership flag,
 * frees the object on Dispose or finalization when it owns it, and reports the format type. clone
 * returns an owning copy typed as this base proxy. The static getIImageFormatJpeg returns a
 * non-owning JPEG view of the same native object, or null when the native call gives no pointer.
 * The JPEG subclass shares the protected ownership flag and calls this Dispose after its own
 * delete.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImageFormatProxy : global::System.IDisposable {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Protected so a derived proxy can clear it before its own delete, which keeps this
        /// Dispose from freeing the same object a second time.
        /// </summary>
        protected bool swigCMemOwn;

        public IImageFormatProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IImageFormatProxy obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IImageFormatProxy() {
          Dispose();
        }

        /// <summary>
        /// The lock serializes explicit and finalizer calls. After the first call the handle is
        /// zero, and later calls only suppress finalization.
        /// </summary>
        public virtual void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImageFormatProxy(swigCPtr);
              }
              swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            global::System.GC.SuppressFinalize(this);
          }
        }

    /// <summary>
    /// Equality is by native address only, so two wrappers of one object are equal even if only one
    /// of them owns it.
    /// </summary>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImageFormatProxy)
        equal = ((IImageFormatProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      // The address is cut to its low 32 bits, so wrappers of the same object share a hash.
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual ImageFormatTypeProxy getFormatType() {
      ImageFormatTypeProxy ret = (ImageFormatTypeProxy)VisionNativeMethods.CSharp_IImageFormatProxy_getFormatType(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual IImageFormatProxy clone() {
      global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImageFormatProxy_clone(swigCPtr);
      // The copy is owned by the new wrapper (flag true), so the caller must Dispose it or leave
      // it to the finalizer to free the native copy. A non-null result is typed as
      // IImageFormatProxy; call getIImageFormatJpeg on it for JPEG access.
      IImageFormatProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, true);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    public static IImageFormatJpegProxy getIImageFormatJpeg(IImageFormatProxy iObj) {
      global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImageFormatProxy_getIImageFormatJpeg(IImageFormatProxy.getCPtr(iObj));
      // The JPEG view does not own the object. If the source proxy owns it, the source must stay
      // undisposed while the view is used.
      IImageFormatJpegProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IImageFormatJpegProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
