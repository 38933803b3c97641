/*
 * Wraps a native image capture so .NET code can read its byte stream, size, format, timestamp and
 * attached imaging properties. The constructor passes an upcast pointer to the capture base proxy
 * and keeps the original pointer for image-specific native calls. Every getter forwards one native
 * call and then rethrows any exception the native side recorded in the pending-exception holder.
 * The static getIImageCapture turns a generic capture proxy into an image view without taking
 * ownership.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

    public class IImageCaptureProxy : ICaptureProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the pointer converted to its own type, while swigCPtr keeps the
        /// image-capture pointer used by the methods below.
        /// </summary>
        public IImageCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImageCaptureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IImageCaptureProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~IImageCaptureProxy() {
          Dispose();
        }
        
        /// <summary>
        /// Deletes through the image-capture pointer and clears the inherited ownership flag before
        /// base.Dispose runs, so the base sees no ownership when it runs.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImageCaptureProxy(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

    /// <summary>
    /// Two proxies are equal when they wrap the same native address, whichever wrapper instance
    /// holds it and whether or not it owns it.
    /// </summary>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImageCaptureProxy)
        equal = ((IImageCaptureProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
    }
    
    public override int GetHashCode() {
      // Truncates the 64-bit address to int. Equal handles give equal hashes, which matches
      // Equals.
      return (int)swigCPtr.Handle.ToInt64();
    }
    public virtual int getStreamLength() {
      int ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getStreamLength(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    /// <summary>
    /// The array is pinned while the native side copies the image stream into it; the result is
    /// the number of bytes copied.
    /// </summary>
    public virtual int getStream(byte[] buffer) {
      // Pinning stops the garbage collector from moving the array while native code writes into it
      // through the raw address.
      GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
      int ret;
      try {
        // The native side receives the array's start address and its full length as the capacity.
        // buffer.Length is the only size limit passed.
        ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getStream(swigCPtr, new VisionNativeMethods.DataBuffer(pinned.AddrOfPinnedObject(), (uint)buffer.Length));
      } finally {
        // Freed in finally, so the pin is released even when the native call throws. The
        // pending-exception check runs only after the array is unpinned.
        pinned.Free();
      }
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual uint getWidth() {
      uint ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getWidth(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual uint getHeight() {
      uint ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getHeight(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual ImageFormatTypeProxy getFormat() {
      // The native int is cast to the enum without validation, so a value outside the declared
      // members comes back as an unnamed enum value.
      ImageFormatTypeProxy ret = (ImageFormatTypeProxy)VisionNativeMethods.CSharp_IImageCaptureProxy_getFormat(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual long getTimeStamp() {
      long ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getTimeStamp(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual bool hasProperty(ImagingPropertyTypeProxy type) {
      // The property type enum is passed as its int value.
      bool ret = VisionNativeMethods.CSharp_IImageCaptureProxy_hasProperty(swigCPtr, (int)type);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    public virtual IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
      IntPtr cPtr = VisionNativeMethods.CSharp_IImageCaptureProxy_getProperty(swigCPtr, (int)type);
      // The property wrapper does not own the native property, so disposing it leaves the
      // capture's data in place. A zero pointer gives null.
      IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    public static IImageCaptureProxy getIImageCapture(ICaptureProxy iObj) {
      // getCPtr turns a null argument into a zero handle. The result wraps a non-owning pointer
      // and is null when the native call returns none.
      IntPtr cPtr = VisionNativeMethods.CSharp_IImageCaptureProxy_getIImageCapture(ICaptureProxy.getCPtr(iObj));
      IImageCaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

  }
}
