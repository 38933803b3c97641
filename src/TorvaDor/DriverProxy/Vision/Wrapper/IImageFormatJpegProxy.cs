/*
 * Wraps a native JPEG image format object, adding read and write access to its quality value on
 * top of the general format proxy.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImageFormatJpegProxy : IImageFormatProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base format proxy receives the upcast pointer, and swigCPtr keeps the JPEG pointer
        /// used by getQuality and setQuality.
        /// </summary>
        public IImageFormatJpegProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImageFormatJpegProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImageFormatJpegProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImageFormatJpegProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Clears the ownership flag inherited from IImageFormatProxy before deleting. The base
        /// Dispose then finds the flag false and only zeroes its own handle, so the object is
        /// deleted once.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImageFormatJpegProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    /// <summary>
    /// Compares only JPEG-level addresses. A plain IImageFormatProxy that wraps the same object is
    /// not a JPEG proxy and compares unequal here.
    /// </summary>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImageFormatJpegProxy)
        equal = ((IImageFormatJpegProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual double getQuality() {
      double ret = VisionNativeMethods.CSharp_IImageFormatJpegProxy_getQuality(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual void setQuality(double quality) {
      // No range is checked on the managed side. A native error during the call surfaces through
      // the pending-exception check.
      VisionNativeMethods.CSharp_IImageFormatJpegProxy_setQuality(swigCPtr, quality);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }

  }
}
